/*
 * Wraps a billing Purchase as an IPaymentTransaction, copying its developer payload,
 * Base64-encoded original JSON and signature when it is built. Finish passes the purchase back to
 * the facade to be consumed.
 */
using System;
using InAppBilling.Android;
using System.Text;
using Android.BillingClient.Api;
using Solrivex.Common;
using Convert = System.Convert;

namespace Solrivex.Android
{
	public class AndroidPaymentTransaction : IPaymentTransaction
	{
		private readonly BillingServiceFacade _serviceConnection;
		private readonly Purchase _purchase;

		public AndroidPaymentTransaction(BillingServiceFacade serviceConnection, Purchase purchase)
		{
			_serviceConnection = serviceConnection;
			_purchase = purchase;

			TransactionId = _purchase.DeveloperPayload;
			ValidationInfo = ToBase64(_purchase.OriginalJson);
			Signature = _purchase.Signature;
		}

		public string TransactionId { get; private set; }

		public string ValidationInfo { get; private set; }

		public string Signature { get; private set; }

		public void Finish()
		{
			_serviceConnection.ConsumePurchase(_purchase);
		}

		/// <summary>
		/// Both the pending and the unspecified state count as not yet settled.
		/// </summary>
		public bool IsPending => _purchase.PurchaseState == PurchaseState.Pending ||
		                         _purchase.PurchaseState == PurchaseState.Unspecified;

		private static string ToBase64(string plainText)
		{
			// Encodes the JSON as UTF-8 bytes, then as Base64, so "{}" becomes "e30=".
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
		}
	}
}
