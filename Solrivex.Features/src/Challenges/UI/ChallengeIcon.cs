/*
 * Picks the picture shown for a challenge task. A static table maps each known task type name to
 * an icon state name. SetIconByTaskType looks the name up and sends the matched state name as a
 * parameter event to the root node's state machine, inside a callback handed to ContextMarshaller
 * with the Game. A task type that is not in the table sends nothing and leaves the icon as it was.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.UI
{
    public class ChallengeIcon : ChallengeIconViewBase
    {
        /// <summary>
        /// These values are the payloads sent to the icon state machine, so each must equal a state
        /// name the scene handles. Several task types share one value; for example, both gift tasks
        /// map to Present.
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
        
        /// <summary>
        /// Keys use the default case-sensitive string comparison, so a task type must match
        /// exactly: "SpinNTimesTask" yields "slot", while "spinntimestask" matches nothing.
        /// </summary>
        private static readonly IDictionary<string, string> TaskStateMap = new Dictionary<string, string>
        {
            { "CollectNTreasuresTask", Lupa },
            { "InviteNFriendsTask", Mail },
            { "JoinNContestsTask", Cup },
            { "ReceiveNGiftsTask", Present },
            { "SendNGiftsTask", Present },
            { "SpinNTimesOnMachineXTask", Slot },
            { "SpinNTimesTask", Slot },
            { "WinBonusGameOnMachineXTask", Bonus },
            { "WinBonusGameTask", Bonus },
            { "WinFreeSpinsNTimesOnMachineXTask", SpecialFeatures },
            { "WinFreeSpinsNTimesTask", SpecialFeatures },
            { "WinNCoinsOnMachineXTask", Coin },
            { "WinNCoinsTask", Coin },
            { "WinNSpecialFeaturesOnMachineXTask", SpecialFeatures },
            { "FinishPurchasePlusOneTask", Coin },
            { "ReachXLevelTask", Xp },
            { "GetWinningNamePlusOneTask", GoldenBag },
            { "CollectBonusPlusOneTask", HourlyBonus },
            { "WinXCoinsInASpinTask", Coin },
            { "SpinWithMaxBetPlusOneTask", MaxBet },
            { "JoinNSpecificContestsPlusOneTask", Cup },
            { "SourceAwareWinCoinsPlusOneTask", GoldenBag },
            { "EarnNContestPointsTask", Rank },
            { "EarnNContestPointsOnContestTask", Rank },
            { "EarnNContributionPointsTask", Vip},
            { "GetBigWinTask", GoldenBag  },
            { "GetMegaWinTask", GoldenBag },
            { "GetEpicWinTask", GoldenBag },
            { "GetBigWinOnMachineTask", GoldenBag },
            { "GetMegaWinOnMachineTask", GoldenBag },
            { "GetEpicWinOnMachineTask", GoldenBag },
            { "WinXTimesInGambleRoundsOnMachineTask", GoldenBag },
            { "WinXTimesInGambleRoundsTask", GoldenBag },
            { "PassXLevelsTask", Xp },
            { "SpinFastTask", FastSpin },
            { "GetBigWinOnMaxBetTask", BigWinOnMaxBet },
            { "GetMegaWinOnMaxBetTask", BigWinOnMaxBet },
            { "GetEpicWinOnMaxBetTask", BigWinOnMaxBet },
            { "LoseXTimesInARawTask", Slot }
        };

        public ChallengeIcon(Node root) : base(root)
        { }

        /// <summary>
        /// taskType must not be null, because Dictionary.ContainsKey throws ArgumentNullException
        /// for a null key.
        /// </summary>
        public void SetIconByTaskType(string taskType)
        {
            if (TaskStateMap.ContainsKey(taskType))
            {
                // The event is not sent directly but from a callback passed to ContextMarshaller;
                // the lambda captures taskType and reads the table again when it runs.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>(TaskStateMap[taskType]));
                });
            }
        }
    }
}
