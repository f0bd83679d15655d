/*
 * Extends PaymentOptionBase with offer details: a percent discount, contribution points, start and
 * end values, flags, extra key-value params and extra purchase items.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Solrivex.Network.Api.Common.Dto;
	using Newtonsoft.Json;
	
	public class PaymentOption : PaymentOptionBase
	{
		/// <summary>
		/// A percent value, as the key name states, not a 0 to 1 fraction.
		/// </summary>
		[JsonProperty("discountInPercent")]
		public double? DiscountInPercent;
		[JsonProperty("contributionPoints")]
		public double? ContributionPoints;
		[JsonProperty("default")]
		public bool? Default;
		[JsonProperty("enabled")]
		public bool? Enabled;
		[JsonProperty("startValue")]
		public double? StartValue;
		[JsonProperty("extraParams")]
		public List<MapEntryStringValue> ExtraParams;
		/// <summary>
		/// The platform is a long? code, not a name.
		/// </summary>
		[JsonProperty("platform")]
		public long? Platform;
		[JsonProperty("endValue")]
		public double? EndValue;
		/// <summary>
		/// Like the other flags, a bool?, so a missing key reads as null and not as false.
		/// </summary>
		[JsonProperty("fake")]
		public bool? Fake;
		[JsonProperty("extraPurchaseItems")]
		public List<ExtraPurchaseItem> ExtraPurchaseItems;
		[JsonProperty("subscription")]
		public bool? Subscription;
	}
}
