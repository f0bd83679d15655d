/*
 * Describes a slot machine's configuration as deserialized from JSON: reel dimensions, symbols,
 * pay lines, bet settings, reel descriptions for normal, free and lucky free spins, and bonus,
 * gamble and scatter configs. Several feature sections are kept as JsonMap instead of typed
 * classes, so their shape is left to the code that reads them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class SlotMachineConfig
	{
		[JsonProperty("levelBetsGroup")]
		public Nullable<int> LevelBetsGroup;

		[JsonProperty("symbols")]
		public List<BaseSymbol> Symbols;

		[JsonProperty("externalConfigOptions")]
		public ExternalConfigOptions ExternalConfigOptions;

		[JsonProperty("reelsWidth")]
		public Nullable<int> ReelsWidth;

		[JsonProperty("pattern")]
		public PatternConfig Pattern;

		[JsonProperty("version")]
		public Nullable<int> Version;

		[JsonProperty("bonusGames")]
		public JsonMap BonusGames;

		[JsonProperty("temporaryFeatures")]
		public JsonMap TemporaryFeatures;

		[JsonProperty("luckyFreeSpinReelsDescriptions")]
		public List<ReelsDescription> LuckyFreeSpinReelsDescriptions;

		/// <summary>
		/// Gamble, Bonus and Scatter all use the BonusConfig type.
		/// </summary>
		[JsonProperty("gamble")]
		public BonusConfig Gamble;

		[JsonProperty("specialWinnings")]
		public List<SpecialWinning> SpecialWinnings;

		[JsonProperty("bonus")]
		public BonusConfig Bonus;

		[JsonProperty("betMultiplier")]
		public Nullable<int> BetMultiplier;

		[JsonProperty("namedExternalConfigOptions")]
		public JsonMap NamedExternalConfigOptions;

		[JsonProperty("reelsHeight")]
		public Nullable<int> ReelsHeight;

		[JsonProperty("scatterGames")]
		public JsonMap ScatterGames;

		[JsonProperty("freeSpinReelsDescriptions")]
		public List<ReelsDescription> FreeSpinReelsDescriptions;

		[JsonProperty("reelsDescriptions")]
		public List<ReelsDescription> ReelsDescriptions;

		/// <summary>
		/// Each line is a list of nullable ints, and free spins have a set of lines kept apart from
		/// Lines.
		/// </summary>
		[JsonProperty("freeSpinLines")]
		public List<List<Nullable<int>>> FreeSpinLines;

		[JsonProperty("lines")]
		public List<List<Nullable<int>>> Lines;

		[JsonProperty("bet")]
		public Nullable<int> Bet;

		[JsonProperty("scatter")]
		public BonusConfig Scatter;

		[JsonProperty("spreadFeatures")]
		public JsonMap SpreadFeatures;
	}
}
