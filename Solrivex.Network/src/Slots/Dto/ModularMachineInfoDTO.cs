/*
 * Carries the same machine fields as MachineInfoDTO, plus ModulesInfo, which holds per-module
 * machine info. The type parameter T reaches both the top-level MachineState and every module's
 * MachineInfoDTO<T>. Each module's additional data must therefore share one type. Value fields are
 * nullable, so absent keys stay null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ModularMachineInfoDTO<T>
	{
		[JsonProperty("betMultiplier")]
		public int? BetMultiplier;

		[JsonProperty("bets")]
		public List<double?> Bets;

		[JsonProperty("challengeProgress")]
		public ChallengeProgressDTO ChallengeProgress;

		[JsonProperty("cheatUser")]
		public bool? CheatUser;

		[JsonProperty("configs")]
		public List<string> Configs;

		/// <summary>
		/// Innermost keys are parsed from JSON string keys into double, as in MachineInfoDTO.
		/// </summary>
		[JsonProperty("configuredBets")]
		public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets;

		[JsonProperty("defaultBet")]
		public double? DefaultBet;

		[JsonProperty("extraBets")]
		public List<ExtraBetDTO> ExtraBets;

		[JsonProperty("extremeBetInfo")]
		public ExtremeBetInfoDTO ExtremeBetInfo;

		[JsonProperty("highRolling")]
		public bool? HighRolling;

		[JsonProperty("isCheatUser")]
		public bool? IsCheatUser;

		/// <summary>
		/// This is the machine-level state. Each module entry below carries its own MachineState
		/// too.
		/// </summary>
		[JsonProperty("machineState")]
		public MachineStateResponse<T> MachineState;

		[JsonProperty("maxLines")]
		public int? MaxLines;

		/// <summary>
		/// This is keyed by module name string. Each value is a full MachineInfoDTO&lt;T&gt;, so
		/// modules nest bets, symbols and state of their own.
		/// </summary>
		[JsonProperty("modulesInfo")]
		public Dictionary<string, MachineInfoDTO<T>> ModulesInfo;

		[JsonProperty("savedBets")]
		public List<double?> SavedBets;

		[JsonProperty("symbols")]
		public List<Symbol> Symbols;

		[JsonProperty("tutorialInfo")]
		public TutorialFinishedInfoDTO TutorialInfo;

		[JsonProperty("userInfo")]
		public DomainUser UserInfo;

		[JsonProperty("volatilities")]
		public List<Volatility> Volatilities;
	}
}
