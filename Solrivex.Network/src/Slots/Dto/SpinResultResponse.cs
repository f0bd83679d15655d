/*
 * Gathers everything one spin result returns as a single JSON object: the machine state, user
 * state, bets and many optional progress blocks. The type parameter T flows only into
 * MachineStateResponse<T>, so the caller chooses it to match the machine payload. Every field is a
 * reference or nullable type, so any section the JSON leaves out reads as null, and readers must
 * check a field before using it.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    /// <summary>
    /// T has no constraint, so any type can be supplied; Newtonsoft.Json builds it when it
    /// deserializes into SpinResultResponse&lt;T&gt;.
    /// </summary>
    public class SpinResultResponse<T>
    {
        [JsonProperty("albumHLSpinInfoResponse")]
        public Solrivex.Network.Api.Slots.Dto.AlbumHLSpinInfoResponse AlbumHLSpinInfoResponse;
        /// <summary>
        /// Bets and SavedBets hold nullable doubles, so a list such as [1.0,null,5.0] keeps its
        /// null entry in place.
        /// </summary>
        [JsonProperty("bets")]
        public System.Collections.Generic.List<System.Nullable<double>> Bets;
        [JsonProperty("boardGameProgress")]
        public Solrivex.Network.Api.Common.Dto.BoardGameProgressDTO BoardGameProgress;
        [JsonProperty("buzzerBoosterGameState")]
        public Solrivex.Network.Api.Slots.Dto.BuzzerBoosterGameStateDTO BuzzerBoosterGameState;
        [JsonProperty("capsuleModeInfo")]
        public Solrivex.Network.Api.Slots.Dto.CapsuleModeInfo CapsuleModeInfo;
        [JsonProperty("cashInVegasInfo")]
        public Solrivex.Network.Api.Slots.Dto.CashInVegasInfoDTO CashInVegasInfo;
        [JsonProperty("challengeCampaignProgress")]
        public Solrivex.Network.Api.Common.Dto.ChallengeCampaignProgressDTO ChallengeCampaignProgress;
        [JsonProperty("compensations")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Common.Dto.SimpleCompensationDTO> Compensations;
        /// <summary>
        /// Three nested dictionaries, keyed by string, string and double, end in a list of doubles.
        /// JSON object keys are text, so Newtonsoft.Json parses the innermost keys into doubles;
        /// for example, the key "2.5" becomes 2.5. TStaticGamesInfoDTO declares the same shape.
        /// </summary>
        [JsonProperty("configuredBets")]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<double, System.Collections.Generic.List<double>>>> ConfiguredBets;
        [JsonProperty("contributeToCompetition")]
        public System.Nullable<bool> ContributeToCompetition;
        [JsonProperty("crmCampaignProgress")]
        public Solrivex.Network.Api.Slots.Dto.CRMCampaignProgressDTO CrmCampaignProgress;
        [JsonProperty("defaultBet")]
        public System.Nullable<double> DefaultBet;
        /// <summary>
        /// ExtraBets holds ExtraBetDTO objects, separate from the flat Bets list of amounts.
        /// </summary>
        [JsonProperty("extraBets")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.ExtraBetDTO> ExtraBets;
        [JsonProperty("extremeBetInfo")]
        public Solrivex.Network.Api.Slots.Dto.ExtremeBetInfoDTO ExtremeBetInfo;
        [JsonProperty("farmOfFunSpinProgress")]
        public Solrivex.Network.Api.Slots.Dto.FarmOfFunSpinProgressDTO FarmOfFunSpinProgress;
        /// <summary>
        /// Maps string keys to plain double values. A JSON null value cannot become a double, so
        /// the read fails.
        /// </summary>
        [JsonProperty("featureTotalQualifyBet")]
        public System.Collections.Generic.Dictionary<string, double> FeatureTotalQualifyBet;
        [JsonProperty("fishingInfo")]
        public Solrivex.Network.Api.Slots.Dto.FishingInfoDTO FishingInfo;
        [JsonProperty("freeSpinReBuyInfo")]
        public Solrivex.Network.Api.Slots.Dto.FreeSpinReBuyInfoDTO FreeSpinReBuyInfo;
        [JsonProperty("valdaRiaProgress")]
        public Solrivex.Network.Api.Slots.Dto.ValdaRiaProgressDTO ValdaRiaProgress;
        /// <summary>
        /// Maps string keys to SocialGiftBonusDTO entries. An empty JSON object gives an empty
        /// dictionary, while a missing key leaves the field null.
        /// </summary>
        [JsonProperty("gifts")]
        public System.Collections.Generic.Dictionary<string, Solrivex.Network.Api.Common.Dto.SocialGiftBonusDTO> Gifts;
        [JsonProperty("highestWin")]
        public Solrivex.Network.Api.Common.Dto.HighestWinDataDTO HighestWin;
        [JsonProperty("iceDiceProgress")]
        public Solrivex.Network.Api.Slots.Dto.IceDiceProgressResponse IceDiceProgress;
        [JsonProperty("jackpotInfo")]
        public Solrivex.Network.Api.Slots.Dto.UserJackpotStateDto JackpotInfo;
        [JsonProperty("lapsedCapsuleModeInfo")]
        public Solrivex.Network.Api.Slots.Dto.LapsedCapsuleModeInfo LapsedCapsuleModeInfo;
        [JsonProperty("levelMapEventResult")]
        public Solrivex.Network.Api.Slots.Dto.LevelMapSpinResultDTO LevelMapEventResult;
        [JsonProperty("levelUpChallengeProgress")]
        public Solrivex.Network.Api.Slots.Dto.LevelUpChallengeProgressDTO LevelUpChallengeProgress;
        /// <summary>
        /// Reuses ChallengeCampaignProgressDTO, the same type as ChallengeCampaignProgress, so both
        /// blocks are read with one shape.
        /// </summary>
        [JsonProperty("luckyCloverChaseProgress")]
        public Solrivex.Network.Api.Common.Dto.ChallengeCampaignProgressDTO LuckyCloverChaseProgress;
        /// <summary>
        /// This is the only field that uses T; its payload type follows the caller's choice of T.
        /// </summary>
        [JsonProperty("machineState")]
        public Solrivex.Network.Api.Slots.Dto.MachineStateResponse<T> MachineState;
        [JsonProperty("piggyBankState")]
        public Solrivex.Network.Api.Common.Dto.PiggyBankStateDTO PiggyBankState;
        [JsonProperty("piratesSpinProgress")]
        public Solrivex.Network.Api.Slots.Dto.PiratesSpinProgressDTO PiratesSpinProgress;
        [JsonProperty("plinkoSpinProgressState")]
        public Solrivex.Network.Api.Slots.Dto.PlinkoSpinProgressStateDTO PlinkoSpinProgressState;
        /// <summary>
        /// Unlike most fields here, this is a list, so the JSON can carry several
        /// ProgressiveJPShortInfoDTO entries in one result.
        /// </summary>
        [JsonProperty("progressiveJPShortInfo")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.ProgressiveJPShortInfoDTO> ProgressiveJPShortInfo;
        [JsonProperty("rubyRushProgress")]
        public Solrivex.Network.Api.Slots.Dto.RubyRushProgress RubyRushProgress;
        [JsonProperty("savedBets")]
        public System.Collections.Generic.List<System.Nullable<double>> SavedBets;
        [JsonProperty("scratchCardsProgress")]
        public Solrivex.Network.Api.Slots.Dto.ScratchCardsProgress ScratchCardsProgress;
        [JsonProperty("sideBetsProgress")]
        public Solrivex.Network.Api.Slots.Dto.SideBetsProgress SideBetsProgress;
        [JsonProperty("snakesAndLaddersProgress")]
        public Solrivex.Network.Api.Slots.Dto.SnakesAndLaddersProgressResponse SnakesAndLaddersProgress;
        /// <summary>
        /// Typed as Common.Dto.ChallengeProgressDTO rather than the SpinChallengeProgressDTO in
        /// this namespace, so the JSON must match the common shape.
        /// </summary>
        [JsonProperty("spinChallengeProgress")]
        public Solrivex.Network.Api.Common.Dto.ChallengeProgressDTO SpinChallengeProgress;
        [JsonProperty("spinRoyalProgress")]
        public Solrivex.Network.Api.Slots.Dto.SpinRoyalProgressDto SpinRoyalProgress;
        [JsonProperty("spinnerWinnerCampaignProgress")]
        public Solrivex.Network.Api.Slots.Dto.SpinnerWinnerCRMCampaignProgressDTO SpinnerWinnerCampaignProgress;
        [JsonProperty("tournamentProgress")]
        public Solrivex.Network.Api.Slots.Dto.TournamentProgress TournamentProgress;
        /// <summary>
        /// Read as a single TurboWinsBoosterAggregateResponse object rather than a list.
        /// </summary>
        [JsonProperty("turboWinsBoosterQueue")]
        public Solrivex.Network.Api.Common.Dto.TurboWinsBoosterAggregateResponse TurboWinsBoosterQueue;
        [JsonProperty("tutorialInfo")]
        public Solrivex.Network.Api.Slots.Dto.TutorialFinishedInfoDTO TutorialInfo;
        [JsonProperty("userState")]
        public Solrivex.Network.Api.Slots.Dto.UserStateDTO UserState;
        [JsonProperty("warProgress")]
        public Solrivex.Network.Api.Slots.Dto.WarProgressResponse WarProgress;
        /// <summary>
        /// WheelOfEpicSpinsProgress and WheelOfWinsProgress share WheelOfWinsProgressResponse, so
        /// one reader can handle both blocks.
        /// </summary>
        [JsonProperty("wheelOfEpicSpinsProgress")]
        public Solrivex.Network.Api.Slots.Dto.WheelOfWinsProgressResponse WheelOfEpicSpinsProgress;
        [JsonProperty("wheelOfWinsProgress")]
        public Solrivex.Network.Api.Slots.Dto.WheelOfWinsProgressResponse WheelOfWinsProgress;
        [JsonProperty("wordsSpinInfoResponse")]
        public Solrivex.Network.Api.Slots.Dto.WordsSpinInfoResponse WordsSpinInfoResponse;
    }
}
