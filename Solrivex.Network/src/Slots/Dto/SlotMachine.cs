/*
 * Full machine description: symbols, volatilities, features, the default config and a config
 * container, plus several bonus-game slots. BonusGame, ScatterGame and GambleGame share the
 * BonusGame type. The plural BonusGames and ScatterGames are JsonMap, which declares no members
 * and so keeps none of their entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class SlotMachine
	{
		[JsonProperty("symbols")]
		public List<Symbol> Symbols;
		
		/// <summary>
		/// Here this is a list of ints, while ModularMachineInfo maps the same key to Volatility
		/// objects.
		/// </summary>
		[JsonProperty("volatilities")]
		public List<int?> Volatilities;

		[JsonProperty("defaultMachineConfig")]
		public SlotMachineConfig DefaultMachineConfig;

		[JsonProperty("features")]
		public List<Feature> Features;

		[JsonProperty("bonusGame")]
		public BonusGame BonusGame;

		[JsonProperty("scatterGame")]
		public BonusGame ScatterGame;

		[JsonProperty("configCreationTime")]
		public long? ConfigCreationTime;

		[JsonProperty("machineId")]
		public long? MachineId;

		[JsonProperty("title")]
		public string Title;

		[JsonProperty("machineFreeSpinStarter")]
		public MachineFreeSpinStarter MachineFreeSpinStarter;

		[JsonProperty("slotMachineConfigContainer")]
		public SlotMachineConfigContainer SlotMachineConfigContainer;

		[JsonProperty("bonusGames")]
		public JsonMap BonusGames;

		[JsonProperty("gambleGame")]
		public BonusGame GambleGame;

		[JsonProperty("scatterGames")]
		public JsonMap ScatterGames;

		[JsonProperty("additionalLinesCount")]
		public int? AdditionalLinesCount;

		[JsonProperty("volatility")]
		public int? Volatility;
	}
}
