/*
 * Maps challenge task type names to icon state names for the challenge UI. Every lookup goes
 * through one static table, and any task name missing from it falls back to the slot state.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Challenges.UI
{
    public static class ChallengeIcons
    {
        /// <summary>
        /// Values are the icon state strings returned by GetIconState; several task types share one
        /// state, and the constant names do not always match their text, e.g. SpecialFeatures holds
        /// 777 and BigWinOnMaxBet holds max_bet_coins.
        /// </summary>
        private const string Slot = "slot";
        private const string SpecialFeatures = "777";
        private const string MaxBet = "max_bet";
        private const string HourlyBonus = "hourly_bonus";
        private const string Vip = "vip";
        private const string Rank = "rank";
        private const string GoldenBag = "golden_bag";
        private const string Xp = "xp";
        private const string Cup = "cup";
        private const string Bonus = "bonus";
        private const string Lupa = "lupa";
        private const string Mail = "mail";
        private const string Present = "present";
        private const string Coin = "coin";
        private const string FastSpin = "fast_spins";
        private const string BigWinOnMaxBet = "max_bet_coins";
        private const string FlashCash = "flash_cash";

        /// <summary>
        /// Keys use the default case-sensitive comparer, so a task name must match exactly; a
        /// duplicate key here would throw during static initialisation and make every lookup fail.
        /// </summary>
        private static readonly Dictionary<string, string> TaskStateMap = new Dictionary<string, string>
            {
                {"CollectNTreasuresTask", Lupa},
                {"InviteNFriendsTask", Mail},
                {"JoinNContestsTask", Cup},
                {"ReceiveNGiftsTask", Present},
                {"SendNGiftsTask", Present},

                {"SpinNTimesOnMachineXTask", Slot},
                {"SpinNTimesTask", Slot},
                {"WinBonusGameOnMachineXTask", Bonus},
                {"WinBonusGameTask", Bonus},
                {"WinFreeSpinsNTimesOnMachineXTask", SpecialFeatures},
                {"WinFreeSpinsNTimesTask", SpecialFeatures},
                {"BetXCoinsOnMachineTask", Coin},
                {"WinNCoinsOnMachineXTask", Coin},
                {"BetXCoinsTask", Coin},
                {"WinNCoinsTask", Coin},
                {"WinNSpecialFeaturesOnMachineXTask", SpecialFeatures},
                {"FinishPurchasePlusOneTask", Coin},
                {"ReachXLevelTask", Xp},
                {"GetWinningNamePlusOneTask", GoldenBag},
                {"CollectBonusPlusOneTask", HourlyBonus},
                {"WinXCoinsInASpinTask", Coin},
                {"SpinWithMaxBetPlusOneTask", MaxBet},
                {"SpinWithMaxBetOnMachineTask", MaxBet},
                {"JoinNSpecificContestsPlusOneTask", Cup},
                {"SourceAwareWinCoinsPlusOneTask", GoldenBag},
                {"EarnNContestPointsTask", Rank},
                {"EarnNContestPointsOnContestTask", Rank},
                {"EarnNContributionPointsTask", Vip},
                {"GetBigWinTask", GoldenBag},
                {"GetMegaWinTask", GoldenBag},
                {"GetEpicWinTask", GoldenBag},
                {"GetBigWinOnMachineTask", GoldenBag},
                {"GetMegaWinOnMachineTask", GoldenBag},
                {"GetEpicWinOnMachineTask", GoldenBag},

                {"WinXTimesInARowTask", Cup},
                {"WinXTimesInARowOnMachineTask", Cup},

                {"WinXRespinsTask", Bonus},
                {"WinXRespinsOnMachineTask", Bonus},

                {"WinXTimesYFlashCashSymbolsTask", FlashCash},
                {"WinXTimesFlashCashJackPotTask", FlashCash},
                {"WinXTimesFlashCashTask", FlashCash},

                {"WinXTimesInGambleRoundsOnMachineTask", GoldenBag},
                {"WinXTimesInGambleRoundsTask", GoldenBag},
                {"PassXLevelsTask", Xp},

                {"SpinFastTask", FastSpin},

                {"GetBigWinOnMaxBetTask", BigWinOnMaxBet},
                {"GetMegaWinOnMaxBetTask", BigWinOnMaxBet},
                {"GetEpicWinOnMaxBetTask", BigWinOnMaxBet},

                {"LoseXTimesInARawTask", Slot}
            };

        /// <summary>
        /// Returns the mapped state, or slot for unknown names, e.g. SpinFastTask gives fast_spins
        /// and an unlisted name gives slot; a null task throws from ContainsKey instead of falling
        /// back. The key is looked up twice, once to test and once to read.
        /// </summary>
        public static string GetIconState(string task)
        {
            return TaskStateMap.ContainsKey(task)
                ? TaskStateMap[task]
                : Slot;
        }
    }
}
