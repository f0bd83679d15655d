/*
 * Maps a daily draw record from JSON: campaign and user ids, a ticket count, and two time values
 * held as longs. Every field is nullable, so missing keys stay null.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class DailyDraw
	{
		[JsonProperty("resourceUri")]
		public string ResourceUri;

		[JsonProperty("lastUpdateTime")]
		public Nullable<long> LastUpdateTime;

		[JsonProperty("timeToEnd")]
		public Nullable<long> TimeToEnd;

		[JsonProperty("campaignId")]
		public Nullable<int> CampaignId;

		[JsonProperty("userId")]
		public Nullable<long> UserId;

		[JsonProperty("ticketsCount")]
		public Nullable<long> TicketsCount;
	}
}
