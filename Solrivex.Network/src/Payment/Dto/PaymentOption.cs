/*
 * Extends PaymentOptionBase with the discount, contribution, platform, flag and extra-item fields
 * of one payment option read from JSON. Most fields are nullable, but StartValue and EndValue are
 * plain doubles.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class PaymentOption : PaymentOptionBase
	{
		[JsonProperty("discountInPercent")]
		public Nullable<double> DiscountInPercent;

		[JsonProperty("contributionPoints")]
		public Nullable<double> ContributionPoints;

		[JsonProperty("default")]
		public Nullable<bool> Default;

		[JsonProperty("enabled")]
		public Nullable<bool> Enabled;

		/// <summary>
		/// Not nullable: an absent key leaves 0, and a JSON null makes Newtonsoft throw during
		/// deserialization.
		/// </summary>
		[JsonProperty("startValue")]
		public double StartValue;

		[JsonProperty("extraParams")]
		public List<MapEntryStringValue> ExtraParams;

		[JsonProperty("platform")]
		public Nullable<long> Platform;

		[JsonProperty("endValue")]
		public double EndValue;

		[JsonProperty("fake")]
		public Nullable<bool> Fake;

		[JsonProperty("extraPurchaseItems")]
		public List<ExtraPurchaseItem> ExtraPurchaseItems;

		[JsonProperty("subscription")]
		public Nullable<bool> Subscription;
	}
}
