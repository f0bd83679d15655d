/*
 * Full payment option: inherits the base id, type, price and provider product fields and adds
 * optional flags, discount data, extra params and extra items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class PaymentOptionDTO : PaymentOptionBase
{
	[JsonProperty("contributionPoints")]
	public double? ContributionPoints;

	[JsonProperty("default")]
	public bool? Default;

	[JsonProperty("discountInPercent")]
	public double? DiscountInPercent;

	[JsonProperty("enabled")]
	public bool? Enabled;

	/// <summary>
	/// StartValue and EndValue are non-nullable doubles, unlike the flags here, so a missing key
	/// leaves 0.
	/// </summary>
	[JsonProperty("endValue")]
	public double EndValue;

	[JsonProperty("extraParams")]
	public List<MapEntryStringValueDTO> ExtraParams;

	[JsonProperty("extraPurchaseItems")]
	public List<ExtraPurchaseItemDTO> ExtraPurchaseItems;

	[JsonProperty("fake")]
	public bool? Fake;

	[JsonProperty("platform")]
	public long? Platform;

	[JsonProperty("promo")]
	public bool? Promo;

	[JsonProperty("startValue")]
	public double StartValue;

	[JsonProperty("subscription")]
	public bool? Subscription;
}
}
