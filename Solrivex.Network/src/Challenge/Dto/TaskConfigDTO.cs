/*
 * Configuration of one challenge task: text, resource location, type, reward, skip condition,
 * key-value params and progress counters. Each counter is given both as a long and as a double.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Challenge.Dto
{
	public class TaskConfigDTO
	{
		[JsonProperty("completionCompensations")]
		public CompensationDTO CompletionCompensations;
		/// <summary>
		/// Non-nullable, like TotalNumber and both Double fields, so a missing key reads as 0
		/// instead of null.
		/// </summary>
		[JsonProperty("currentNumber")]
		public long CurrentNumber;
		[JsonProperty("currentNumberDouble")]
			public double CurrentNumberDouble;
		[JsonProperty("description")]
		public string Description;
		[JsonProperty("id")]
		public long Id;
		/// <summary>
		/// Null when absent; entries are KeyValueActionParam_String pairs.
		/// </summary>
		[JsonProperty("params")]
		public List<KeyValueActionParam_String> Params;
		[JsonProperty("qb")]
		public double? Qb;
		[JsonProperty("resourceLocation")]
		public string ResourceLocation;
		[JsonProperty("reward")]
		public double? Reward;
		[JsonProperty("rewarded")]
		public bool? Rewarded;
		[JsonProperty("shortDescription")]
		public string ShortDescription;
		[JsonProperty("skipCondition")]
		public ChallengeTaskSkipConditionDTO SkipCondition;
		[JsonProperty("totalNumber")]
		public long TotalNumber;
		[JsonProperty("totalNumberDouble")]
		public double TotalNumberDouble;
		[JsonProperty("totalQualifyBet")]
		public double? TotalQualifyBet;
		[JsonProperty("type")]
		public string Type;
	}
}
