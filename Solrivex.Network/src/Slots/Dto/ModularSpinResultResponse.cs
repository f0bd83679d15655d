/*
 * Carries a full spin result for a modular machine. It holds the base machine state and per-module
 * states keyed by string, plus totals and bets. It also carries many optional progress, campaign,
 * jackpot, booster and user-state blocks. The type parameter T types AdditionalData in
 * BaseMachineState and in every entry of ModulesMachineStates, so all modules must share one
 * additional-data type. Each block is a reference or nullable field, so an absent key leaves null,
 * and readers must null-check before use.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ModularSpinResultResponse<T>
	{
		[JsonProperty("additionalType")]
		public string AdditionalType;

		[JsonProperty("albumHLSpinInfoResponse")]
		public AlbumHLSpinInfoResponse AlbumHLSpinInfoResponse;

		/// <summary>
		/// This is the machine-level state. It is distinct from the per-module states in
		/// ModulesMachineStates.
		/// </summary>
		[JsonProperty("baseMachineState")]
		public MachineStateResponse<T> BaseMachineState;

		[JsonProperty("bets")]
		public List<double?> Bets;

		[JsonProperty("boardGameProgress")]
		public BoardGameProgressDTO BoardGameProgress;

		[JsonProperty("buzzerBoosterGameState")]
		public BuzzerBoosterGameStateDTO BuzzerBoosterGameState;

		[JsonProperty("capsuleModeInfo")]
		public CapsuleModeInfo CapsuleModeInfo;

		[JsonProperty("cashInVegasInfo")]
		public CashInVegasInfoDTO CashInVegasInfo;

		[JsonProperty("challengeCampaignProgress")]
		public ChallengeCampaignProgressDTO ChallengeCampaignProgress;

		/// <summary>
		/// ChallengeProgress uses SpinChallengeProgressDTO, while SpinChallengeProgress below uses
		/// ChallengeProgressDTO. These are different types from different keys.
		/// </summary>
		[JsonProperty("challengeProgress")]
		public SpinChallengeProgressDTO ChallengeProgress;

		[JsonProperty("compensations")]
		public List<SimpleCompensationDTO> Compensations;

		/// <summary>
		/// ContributeToCompetition and IsContributeToCompetition come from separate keys. Either,
		/// both or neither may be present.
		/// </summary>
		[JsonProperty("contributeToCompetition")]
		public bool? ContributeToCompetition;

		[JsonProperty("crmCampaignProgress")]
		public CRMCampaignProgressDTO CrmCampaignProgress;

		[JsonProperty("defaultBet")]
		public double? DefaultBet;

		[JsonProperty("farmOfFunSpinProgress")]
		public FarmOfFunSpinProgressDTO FarmOfFunSpinProgress;

		/// <summary>
		/// This maps a feature name to a double with non-nullable values. A JSON null value fails
		/// deserialization.
		/// </summary>
		[JsonProperty("featureTotalQualifyBet")]
		public Dictionary<string, double> FeatureTotalQualifyBet;

		[JsonProperty("fishingInfo")]
		public FishingInfoDTO FishingInfo;

		[JsonProperty("freeSpinReBuyInfo")]
		public FreeSpinReBuyInfoDTO FreeSpinReBuyInfo;

		[JsonProperty("valdaRiaProgress")]
		public ValdaRiaProgressDTO ValdaRiaProgress;

		/// <summary>
		/// The keys are strings and each value is a SocialGiftBonusDTO. The dictionary is null when
		/// the key is absent.
		/// </summary>
		[JsonProperty("gifts")]
		public Dictionary<string, SocialGiftBonusDTO> Gifts;

		[JsonProperty("highestWin")]
		public HighestWinDataDTO HighestWin;

		[JsonProperty("iceDiceProgress")]
		public IceDiceProgressResponse IceDiceProgress;

		[JsonProperty("isContributeToCompetition")]
		public bool? IsContributeToCompetition;

		[JsonProperty("jackpotInfo")]
		public UserJackpotStateDto JackpotInfo;

		[JsonProperty("lapsedCapsuleModeInfo")]
		public LapsedCapsuleModeInfo LapsedCapsuleModeInfo;

		[JsonProperty("levelMapEventResult")]
		public LevelMapSpinResultDTO LevelMapEventResult;

		[JsonProperty("levelUpChallengeProgress")]
		public LevelUpChallengeProgressDTO LevelUpChallengeProgress;

		/// <summary>
		/// This block shares the ChallengeCampaignProgressDTO type with ChallengeCampaignProgress
		/// but is read from its own key.
		/// </summary>
		[JsonProperty("luckyCloverChaseProgress")]
		public ChallengeCampaignProgressDTO LuckyCloverChaseProgress;

		/// <summary>
		/// Each module's state shares the same T as BaseMachineState.
		/// </summary>
		[JsonProperty("modulesMachineStates")]
		public Dictionary<string, MachineStateResponse<T>> ModulesMachineStates;

		[JsonProperty("piggyBankState")]
		public PiggyBankStateDTO PiggyBankState;

		[JsonProperty("piratesSpinProgress")]
		public PiratesSpinProgressDTO PiratesSpinProgress;

		[JsonProperty("plinkoSpinProgressState")]
		public PlinkoSpinProgressStateDTO PlinkoSpinProgressState;

		/// <summary>
		/// This is a list, so it may hold several progressive jackpot entries.
		/// </summary>
		[JsonProperty("progressiveJPShortInfo")]
		public List<ProgressiveJPShortInfoDTO> ProgressiveJPShortInfo;

		[JsonProperty("rubyRushProgress")]
		public RubyRushProgress RubyRushProgress;

		[JsonProperty("scratchCardsProgress")]
		public ScratchCardsProgress ScratchCardsProgress;

		[JsonProperty("sideBetsProgress")]
		public SideBetsProgress SideBetsProgress;

		[JsonProperty("snakesAndLaddersProgress")]
		public SnakesAndLaddersProgressResponse SnakesAndLaddersProgress;

		[JsonProperty("spinChallengeProgress")]
		public ChallengeProgressDTO SpinChallengeProgress;

		[JsonProperty("spinRoyalProgress")]
		public SpinRoyalProgressDto SpinRoyalProgress;

		[JsonProperty("spinnerWinnerCampaignProgress")]
		public SpinnerWinnerCRMCampaignProgressDTO SpinnerWinnerCampaignProgress;

		/// <summary>
		/// These totals sit on the overall result. Each MachineStateResponse also carries its own
		/// TotalLost and TotalWin.
		/// </summary>
		[JsonProperty("totalLost")]
		public double? TotalLost;

		[JsonProperty("totalWin")]
		public double? TotalWin;

		[JsonProperty("totalWinLines")]
		public int? TotalWinLines;

		[JsonProperty("turboWinsBoosterQueue")]
		public TurboWinsBoosterAggregateResponse TurboWinsBoosterQueue;

		[JsonProperty("userState")]
		public UserState UserState;

		[JsonProperty("warProgress")]
		public WarProgressResponse WarProgress;

		/// <summary>
		/// This block and WheelOfWinsProgress share the WheelOfWinsProgressResponse type but come
		/// from separate keys.
		/// </summary>
		[JsonProperty("wheelOfEpicSpinsProgress")]
		public WheelOfWinsProgressResponse WheelOfEpicSpinsProgress;

		[JsonProperty("wheelOfWinsProgress")]
		public WheelOfWinsProgressResponse WheelOfWinsProgress;

		[JsonProperty("winningName")]
		public string WinningName;

		[JsonProperty("wordsSpinInfoResponse")]
		public WordsSpinInfoResponse WordsSpinInfoResponse;
	}
}
