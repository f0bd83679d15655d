/*
 * Describes one subscription as read from JSON: status and type, trial and renewal flags, product
 * ids for the current and next period, cost, transaction and receipt identifiers, and several time
 * values.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class SubscriptionInfo
	{
		/// <summary>
		/// Times are nullable longs, so an absent key such as canceledAt stays null rather than 0.
		/// </summary>
		[JsonProperty("canceledAt")]
		public Nullable<long> CanceledAt;

		[JsonProperty("status")]
		public string Status;

		[JsonProperty("trial")]
		public Nullable<bool> Trial;

		[JsonProperty("realBuy")]
		public Nullable<bool> RealBuy;

		[JsonProperty("purchaseToken")]
		public string PurchaseToken;

		[JsonProperty("platform")]
		public string Platform;

		[JsonProperty("periodEndAt")]
		public Nullable<long> PeriodEndAt;

		[JsonProperty("nextType")]
		public string NextType;

		[JsonProperty("autoRenewing")]
		public Nullable<bool> AutoRenewing;

		/// <summary>
		/// Filled only from the exact key "recieptId"; changing the attribute string breaks the
		/// mapping.
		/// </summary>
		[JsonProperty("recieptId")]
		public string RecieptId;

		[JsonProperty("paymentCompleted")]
		public Nullable<bool> PaymentCompleted;

		[JsonProperty("nextProductId")]
		public string NextProductId;

		[JsonProperty("cost")]
		public Nullable<double> Cost;

		[JsonProperty("transactionId")]
		public Nullable<long> TransactionId;

		[JsonProperty("productId")]
		public string ProductId;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("trialEndsAt")]
		public Nullable<long> TrialEndsAt;

		[JsonProperty("periodStartAt")]
		public Nullable<long> PeriodStartAt;
	}
}
