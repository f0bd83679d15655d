/*
 * Wraps a completed store purchase as a payment transaction. The constructor copies out the
 * developer payload, the signature and the Base64-encoded receipt JSON for validation. Finish
 * consumes the purchase through the billing facade.
 */
using System;
using System.Text;
using Solrivex.Common;
using InAppBilling.Android;

namespace SlotSimulator.Android
{
	public class AndroidPaymentTransaction : IPaymentTransaction
	{
		private readonly BillingServiceFacade _serviceConnection;
		
		private readonly InAppBilling.Android.Purchase _purchase;

		public AndroidPaymentTransaction(BillingServiceFacade serviceConnection, InAppBilling.Android.Purchase purchase)
		{
			_serviceConnection = serviceConnection;
			_purchase = purchase;

			TransactionId = _purchase.DeveloperPayload;
			// Encodes the UTF-8 bytes of the receipt JSON, so non-ASCII text in it survives as
			// plain Base64 characters.
			ValidationInfo = ToBase64(_purchase.OriginalJson);
			Signature = _purchase.Signature;
		}

		public string TransactionId { get; private set; }

		public string ValidationInfo { get; private set; }

		public string Signature { get; private set; }

		/// <summary>
		/// This billing version knows no pending purchases: a purchase it returns is complete.
		/// </summary>
		public bool IsPending => false;

		public void Finish()
		{
			// The returned task is not awaited, so Finish returns before the consume request
			// completes.
			_serviceConnection.ConsumePurchase(_purchase);
		}

		private static string ToBase64(string plainText)
		{
			var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
			return Convert.ToBase64String(plainTextBytes);
		}
	}
}
