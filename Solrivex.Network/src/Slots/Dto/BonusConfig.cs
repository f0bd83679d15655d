/*
 * Describes a bonus game's configuration as Newtonsoft.Json binds it: rounds, special winnings and
 * external reel sets, plus separate settings. Nullable value fields stay null when the key is
 * omitted, which is distinct from false or zero.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class BonusConfig
	{
		[JsonProperty("rounds")]
		public List<BonusRoundConfig> Rounds;
		[JsonProperty("specialWinnings")]
		public List<SpecialWinning> SpecialWinnings;
		/// <summary>
		/// Nested two levels deep, so the JSON must be an array of arrays of reels description
		/// objects.
		/// </summary>
		[JsonProperty("externalReelsDescriptions")]
		public List<List<ReelsDescription>> ExternalReelsDescriptions;
		[JsonProperty("attemptsPolicy")]
		public string AttemptsPolicy;
		[JsonProperty("initGain")]
		public int? InitGain;
		[JsonProperty("externalBonusOptions")]
		public ExternalConfigOptions ExternalBonusOptions;
		[JsonProperty("buttonActions")]
		public JsonMap ButtonActions;
		/// <summary>
		/// A bool? that stays null when the key is absent, so a missing value cannot be told apart
		/// by checking only for true.
		/// </summary>
		[JsonProperty("scatterPaying")]
		public bool? ScatterPaying;
		[JsonProperty("type")]
		public string Type;
		[JsonProperty("multipleButtonPressing")]
		public bool? MultipleButtonPressing;
	}
}
