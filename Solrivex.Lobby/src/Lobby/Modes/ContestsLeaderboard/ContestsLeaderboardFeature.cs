/*
 * Declares the "ContestsLeaderboard" feature, whose only trigger action links the
 * "contestsLeaderboard" name to ContestLeaderboardTriggerHandler.
 */
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Triggers.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    /// <summary>
    /// Registers the trigger action that runs the contest leaderboard unlock handler.
    /// </summary>
    public class ContestsLeaderboardFeature : FeatureBase
    {
        public override string Name => "ContestsLeaderboard";

        public override List<TriggerAction> TriggerActions
        {
            get
            {
                // A new list is built on every read, so a caller that changes it does not affect
                // later reads.
                List<TriggerAction> actions = new List<TriggerAction>();
                // The handler named here shows the unlock notice only when a level-up lands
                // exactly on the configured minimum level.
                actions.Add(new TriggerAction("contestsLeaderboard", typeof(ContestLeaderboardTriggerHandler)));
                return actions;
            }
        }
    }
}
