/*
 * Describes a progressive jackpot promotion: included machine ids, type names, a multiplier, and
 * both a time-to-end and an end time.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class ProgressiveJPPromotion
	{
		[JsonProperty("includeMachines")]
		public List<long?> IncludeMachines;
		/// <summary>
		/// TimeToEnd and EndTime are separate longs, so one can be read without deriving it from
		/// the other.
		/// </summary>
		[JsonProperty("timeToEnd")]
		public long? TimeToEnd;
		[JsonProperty("promotionType")]
		public string PromotionType;
		[JsonProperty("multiplier")]
		public double? Multiplier;
		[JsonProperty("endTime")]
		public long? EndTime;
		[JsonProperty("jackpotType")]
		public string JackpotType;
	}
}
