/*
 * Setup for a modular machine: bets, volatilities, symbols and extra bets, plus one MachineInfo<T>
 * per module keyed by string and a MachineState<T>. The type argument T passes through unchanged
 * to both generic members.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ModularMachineInfo<T>
	{
		[JsonProperty("bets")]
		public List<double?> Bets;

		[JsonProperty("volatilities")]
		public List<Volatility> Volatilities;

		[JsonProperty("tutorialInfo")]
		public TutorialFinishedInfo TutorialInfo;

		[JsonProperty("cheatUser")]
		public bool? CheatUser;

		[JsonProperty("defaultBet")]
		public double? DefaultBet;

		[JsonProperty("modulesInfo")]
		public Dictionary<string, MachineInfo<T>> ModulesInfo;

		[JsonProperty("betMultiplier")]
		public int? BetMultiplier;

		/// <summary>
		/// Three nested dictionaries: two string keys, then a double key that maps to a list of
		/// doubles. Newtonsoft parses the innermost keys from JSON property names, so the key "1.5"
		/// becomes 1.5.
		/// </summary>
		[JsonProperty("configuredBets")]
		public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets;

		[JsonProperty("maxLines")]
		public int? MaxLines;

		[JsonProperty("symbols")]
		public List<Symbol> Symbols;

		[JsonProperty("extraBets")]
		public List<ExtraBet> ExtraBets;

		[JsonProperty("machineState")]
		public MachineState<T> MachineState;
	}
}
