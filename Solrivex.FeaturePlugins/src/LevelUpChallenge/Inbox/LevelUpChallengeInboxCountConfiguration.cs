/*
 * Reports an inbox badge count of 1 or 0 for the level-up challenge, using the same condition the
 * inbox item view configuration uses to decide whether to show an item.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.LevelUpChallenge.Services;

namespace Solrivex.FeaturePlugins.LevelUpChallenge.Inbox
{
    public class LevelUpChallengeInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        public int Count
        {
            get
            {
                var state = _levelUpChallengeManager.State;
                // A postponed bonus counts only while its time has not run out, and a null
                // Rewarded counts as not rewarded.
                return _levelUpChallengeManager.Enabled && state != null && state.Completed == true
                        && (state.IsBonusPostponed != true || (_levelUpChallengeManager.TimeToBonusEnd.TotalMilliseconds > 0))
                        && (state.Rewarded == null || state.Rewarded == false) ? 1 : 0;
            }
        }

        public LevelUpChallengeInboxCountConfiguration(ILevelUpChallengeManager levelUpChallengeManager)
        {
            _levelUpChallengeManager = levelUpChallengeManager;
        }

        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
    }
}
