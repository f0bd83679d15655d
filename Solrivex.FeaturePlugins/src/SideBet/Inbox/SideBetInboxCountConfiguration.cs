/*
 * Reports the inbox count for side bets as the number of challenge states in the service's current
 * State.
 */
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.SideBet.Inbox
{
    public class SideBetInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly ISideBetService _sideBetService;

        public SideBetInboxCountConfiguration(ISideBetService sideBetService)
        {
            _sideBetService = sideBetService;
        }

        public int Count
        {
            get
            {
                // A disabled service counts as zero even if State is loaded.
                if (_sideBetService.Enabled)
                {
                    var state = _sideBetService.State;
                    // A null at any level of State, SideBetsChallengeStates or States also gives
                    // 0.
                    if (state?.SideBetsChallengeStates?.States != null)
                    {
                        return state.SideBetsChallengeStates.States.Count;
                    }
                }

                return 0;
            }
        }
    }
}
