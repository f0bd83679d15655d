/*
 * Holds three purchase counters from JSON as nullable longs, so a counter the server omits stays
 * null rather than reading as zero.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class PurchaseStatisticsInfo
	{
		[JsonProperty("campaignPPCoinsPurchaseCount")]
		public Nullable<long> CampaignPPCoinsPurchaseCount;

		[JsonProperty("campaignPurchaseCount")]
		public Nullable<long> CampaignPurchaseCount;

		[JsonProperty("totalPurchaseCount")]
		public Nullable<long> TotalPurchaseCount;
	}
}
