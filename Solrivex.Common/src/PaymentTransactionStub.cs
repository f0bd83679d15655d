/*
 * Minimal IPaymentTransaction and IProduct implementations with fixed values. The transaction
 * reuses the product id as its transaction id and reports that it is never pending, and its Finish
 * does nothing. ProductStub creates a new GUID id on every construction and always has an amount
 * of 1000.
 */
using System;
using Solrivex.Common.Operations;
using Solrivex.Network;
using Solrivex.Shared;

namespace Solrivex.Common {
    public class PaymentTransactionStub : IPaymentTransaction {
        public PaymentTransactionStub(IProduct product) {
            TransactionId = product.ProductId;
            ValidationInfo = "stub";
        }

        public string TransactionId { get; private set; }

        public string ValidationInfo { get; private set; }

        /// <summary>
        /// Never assigned, so Signature is always null.
        /// </summary>
        public string Signature { get; private set; }

        public bool IsPending { get { return false; } }

        public void Finish() {

        }
    }

    internal class ProductStub : IProduct {
        public ProductStub() {
            LocalCurrencyAmount = 1000;
            LocalCurrencyCode = "stubProduct";
            ProductId = Guid.NewGuid().ToString();
            // Built from the values above, it gives "1000 stubProduct".
            LocalCurrencyString = LocalCurrencyAmount + " " + LocalCurrencyCode;
        }

        public string LocalCurrencyString { get; private set; }
        public double LocalCurrencyAmount { get; private set; }
        public string LocalCurrencyCode { get; private set; }
        public string ProductId { get; private set; }
    }
}
