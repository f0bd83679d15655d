/*
 * Describes one purchase transaction as exchanged in JSON: identifiers, cost and local currency
 * amount, product and platform strings, status, validation data with its signature, and extra
 * purchase items. It also carries an alternative PaymentOption and refers to a payment option by
 * PaymentOptionId. Every numeric and boolean field is nullable, so a missing key stays null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class PurchaseTransaction
	{
		[JsonProperty("purchaseItemValue")]
		public Nullable<double> PurchaseItemValue;

		[JsonProperty("lastUpdateTime")]
		public Nullable<long> LastUpdateTime;

		[JsonProperty("featureId")]
		public Nullable<long> FeatureId;

		[JsonProperty("userId")]
		public Nullable<long> UserId;

		[JsonProperty("extraParams")]
		public List<MapEntryStringValue> ExtraParams;

		[JsonProperty("cost")]
		public Nullable<double> Cost;

		[JsonProperty("localCurrencyAmount")]
		public Nullable<double> LocalCurrencyAmount;

		[JsonProperty("purchaseIdentifier")]
		public string PurchaseIdentifier;

		/// <summary>
		/// A string here, unlike PaymentOption.Platform, which is a nullable long.
		/// </summary>
		[JsonProperty("platform")]
		public string Platform;

		[JsonProperty("extraPurchaseItems")]
		public List<ExtraPurchaseItem> ExtraPurchaseItems;

		[JsonProperty("source")]
		public string Source;

		[JsonProperty("paymentOptionId")]
		public Nullable<long> PaymentOptionId;

		[JsonProperty("alternativeOption")]
		public PaymentOption AlternativeOption;

		[JsonProperty("purchaseItemType")]
		public string PurchaseItemType;

		[JsonProperty("productId")]
		public string ProductId;

		[JsonProperty("status")]
		public string Status;

		[JsonProperty("localCurrencyCode")]
		public string LocalCurrencyCode;

		[JsonProperty("startTime")]
		public Nullable<long> StartTime;

		[JsonProperty("subscription")]
		public Nullable<bool> Subscription;

		[JsonProperty("authId")]
		public Nullable<long> AuthId;

		/// <summary>
		/// Kept as plain strings; this class neither parses nor checks them.
		/// </summary>
		[JsonProperty("purchaseValidationData")]
		public string PurchaseValidationData;

		[JsonProperty("signature")]
		public string Signature;

		[JsonProperty("transactionId")]
		public Nullable<long> TransactionId;
	}
}
