/*
 * Challenge configuration as read from JSON: display text, resource references, reward values,
 * skip counters, timing and its task list. Most value fields are nullable, so a missing key stays
 * null rather than becoming zero.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Challenge.Dto
{
	public class ChallengeConfigDTO
	{
		[JsonProperty("description")]
		public string Description;
		[JsonProperty("id")]
		public int? Id;
		[JsonProperty("isHighRollerRoom")]
		public bool? IsHighRollerRoom;
		[JsonProperty("isVipHost")]
		public bool? IsVipHost;
		[JsonProperty("multiplier")]
		public double? Multiplier;
		[JsonProperty("name")]
		public string Name;
		[JsonProperty("resourceLocation")]
		public string ResourceLocation;
		[JsonProperty("resourceType")]
		public string ResourceType;
		[JsonProperty("reward")]
		public double? Reward;
		[JsonProperty("rewardCompensation")]
		public CompensationDTO RewardCompensation;
		/// <summary>
		/// Unlike most fields here, this bool is not nullable, so a missing key reads as false.
		/// </summary>
		[JsonProperty("rewarded")]
		public bool Rewarded;
		[JsonProperty("skipsAllowed")]
		public int? SkipsAllowed;
		[JsonProperty("skipsAvailable")]
		public int? SkipsAvailable;
		[JsonProperty("skipsUsed")]
		public int? SkipsUsed;
		[JsonProperty("startTime")]
		public long? StartTime;
		/// <summary>
		/// Stays null when the key is absent; each entry describes one task.
		/// </summary>
		[JsonProperty("tasks")]
		public List<TaskConfigDTO> Tasks;
		[JsonProperty("timeToEnd")]
		public long? TimeToEnd;
		[JsonProperty("totalTaskCount")]
		public int? TotalTaskCount;
	}
}
