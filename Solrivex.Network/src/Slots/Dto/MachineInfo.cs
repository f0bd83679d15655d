/*
 * Describes a machine as the client receives it: available bets and volatilities, symbols, extra
 * bets, tutorial info and the current machine state.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class MachineInfo<T>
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
		[JsonProperty("betMultiplier")]
		public int? BetMultiplier;
		/// <summary>
		/// Three string-keyed levels end in a dictionary keyed by double. JSON object keys are
		/// text, so Newtonsoft.Json parses each innermost key into a double; for example the key
		/// "1.5" becomes 1.5.
		/// </summary>
		[JsonProperty("configuredBets")]
		public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets;
		[JsonProperty("maxLines")]
		public int? MaxLines;
		[JsonProperty("symbols")]
		public List<Symbol> Symbols;
		[JsonProperty("extraBets")]
		public List<ExtraBet> ExtraBets;
		/// <summary>
		/// MachineState takes the same T, so the type chosen for MachineInfo decides how the
		/// state's additionalData binds.
		/// </summary>
		[JsonProperty("machineState")]
		public MachineState<T> MachineState;
	}
}
