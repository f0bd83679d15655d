/*
 * Describes a machine's setup as returned to the client: bet lists and configured bets, extra and
 * extreme bet info, symbols, volatilities, user and tutorial info. It also embeds the machine's
 * state. The type parameter T is passed straight to MachineStateResponse<T>, where it types
 * AdditionalData. Value fields are nullable, so absent keys stay null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class MachineInfoDTO<T>
	{
		[JsonProperty("betMultiplier")]
		public int? BetMultiplier;

		[JsonProperty("bets")]
		public List<double?> Bets;

		[JsonProperty("challengeProgress")]
		public ChallengeProgressDTO ChallengeProgress;

		/// <summary>
		/// CheatUser and IsCheatUser are read from two different keys. Either, both or neither may
		/// be set.
		/// </summary>
		[JsonProperty("cheatUser")]
		public bool? CheatUser;

		[JsonProperty("configs")]
		public List<string> Configs;

		/// <summary>
		/// This dictionary nests three levels deep. JSON object keys are strings, so Newtonsoft
		/// parses the innermost keys into double. An innermost key such as "1.5" becomes 1.5.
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

		[JsonProperty("machineState")]
		public MachineStateResponse<T> MachineState;

		[JsonProperty("maxLines")]
		public int? MaxLines;

		/// <summary>
		/// SavedBets and Bets are separate lists of double?. Entries may be null.
		/// </summary>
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
