/*
 * Holds challenge task names as string constants. All but one value come from nameof, so each
 * equals its member's identifier exactly, and renaming a member through refactoring also changes
 * its value. Many names come in pairs that differ only by an OnMachineX or OnMachine part.
 * CollectNTreasuresTask has the same text as ChallengeConstants.TreasureBoxType.
 */
namespace Solrivex.Features.Challenges.Services
{
    public static class ChallengeTasks
    {
        /// <summary>
        /// nameof yields only the plain identifier, here SpinFastTask, with no class or namespace
        /// prefix.
        /// </summary>
        public const string SpinFastTask = nameof(SpinFastTask);

        public const string LoseXTimesInARawTask = nameof(LoseXTimesInARawTask);
        public const string PlayBetTypeOrHigherTask = nameof(PlayBetTypeOrHigherTask);
        public const string GetBigWinOnMaxBetTask = nameof(GetBigWinOnMaxBetTask);
        public const string GetMegaWinOnMaxBetTask = nameof(GetMegaWinOnMaxBetTask);
        public const string GetEpicWinOnMaxBetTask = nameof(GetEpicWinOnMaxBetTask);

        /// <summary>
        /// Has to keep matching ChallengeConstants.TreasureBoxType, which repeats this text as its
        /// own literal instead of referring to this constant.
        /// </summary>
        public const string CollectNTreasuresTask = nameof(CollectNTreasuresTask);

        public const string InviteNFriendsTask = nameof(InviteNFriendsTask);

        public const string JoinNContestsTask = nameof(JoinNContestsTask);
        public const string ReceiveNGiftsTask = nameof(ReceiveNGiftsTask);
        public const string SendNGiftsTask = nameof(SendNGiftsTask);

        /// <summary>
        /// The machine-specific and general forms are separate strings, so a match on one does not
        /// match the other.
        /// </summary>
        public const string SpinNTimesOnMachineXTask = nameof(SpinNTimesOnMachineXTask);
        public const string SpinNTimesTask = nameof(SpinNTimesTask);

        public const string WinBonusGameOnMachineXTask = nameof(WinBonusGameOnMachineXTask);
        public const string WinBonusGameTask = nameof(WinBonusGameTask);

        public const string WinFreeSpinsNTimesOnMachineXTask = nameof(WinFreeSpinsNTimesOnMachineXTask);
        public const string WinFreeSpinsNTimesTask = nameof(WinFreeSpinsNTimesTask);

        public const string BetXCoinsOnMachineTask = nameof(BetXCoinsOnMachineTask);
        public const string WinNCoinsOnMachineXTask = nameof(WinNCoinsOnMachineXTask);
        public const string BetXCoinsTask = nameof(BetXCoinsTask);
        public const string WinNCoinsTask = nameof(WinNCoinsTask);

        public const string WinNSpecialFeaturesOnMachineXTask = nameof(WinNSpecialFeaturesOnMachineXTask);
        public const string WinXTimesFlashCashTask = nameof(WinXTimesFlashCashTask);
        public const string WinXTimesFlashCashJackPotTask = nameof(WinXTimesFlashCashJackPotTask);
        public const string WinXTimesYFlashCashSymbolsTask = nameof(WinXTimesYFlashCashSymbolsTask);

        public const string FinishPurchasePlusOneTask = nameof(FinishPurchasePlusOneTask);
        public const string ReachXLevelTask = nameof(ReachXLevelTask);

        public const string GetWinningNamePlusOneTask = nameof(GetWinningNamePlusOneTask);
        public const string CollectBonusPlusOneTask = nameof(CollectBonusPlusOneTask);
        public const string WinXCoinsInASpinTask = nameof(WinXCoinsInASpinTask);
        public const string SpinWithMaxBetPlusOneTask = nameof(SpinWithMaxBetPlusOneTask);
        /// <summary>
        /// The only value here written as a literal instead of nameof. Its text
        /// SpinWithMaxBetOnMachineTask ends in Task although the identifier does not, and renaming
        /// the identifier leaves the value unchanged.
        /// </summary>
        public const string SpinWithMaxBetOnMachine = "SpinWithMaxBetOnMachineTask";
        public const string JoinNSpecificContestsPlusOneTask = nameof(JoinNSpecificContestsPlusOneTask);
        public const string SourceAwareWinCoinsPlusOneTask = nameof(SourceAwareWinCoinsPlusOneTask);
        public const string EarnNContestPointsTask = nameof(EarnNContestPointsTask);
        public const string EarnNContestPointsOnContestTask = nameof(EarnNContestPointsOnContestTask);
        public const string EarnNContributionPointsTask = nameof(EarnNContributionPointsTask);

        public const string GetBigWinTask = nameof(GetBigWinTask);
        public const string GetMegaWinTask = nameof(GetMegaWinTask);
        public const string GetEpicWinTask = nameof(GetEpicWinTask);

        /// <summary>
        /// These variants end in OnMachineTask rather than OnMachineXTask, so the suffix differs
        /// between task groups and cannot be assumed when adding names.
        /// </summary>
        public const string GetEpicWinOnMachineTask = nameof(GetEpicWinOnMachineTask);
        public const string GetBigWinOnMachineTask = nameof(GetBigWinOnMachineTask);
        public const string GetMegaWinOnMachineTask = nameof(GetMegaWinOnMachineTask);

        public const string WinXTimesInGambleRoundsOnMachineTask = nameof(WinXTimesInGambleRoundsOnMachineTask);
        public const string WinXTimesInGambleRoundsTask = nameof(WinXTimesInGambleRoundsTask);

        public const string PassXLevelsTask = nameof(PassXLevelsTask);

        public const string WinXTimesInARowTask = nameof(WinXTimesInARowTask);
        public const string WinXTimesInARowOnMachineTask = nameof(WinXTimesInARowOnMachineTask);

        public const string WinXRespinsTask = nameof(WinXRespinsTask);
        public const string WinXRespinsOnMachineTask = nameof(WinXRespinsOnMachineTask);
    }
}
