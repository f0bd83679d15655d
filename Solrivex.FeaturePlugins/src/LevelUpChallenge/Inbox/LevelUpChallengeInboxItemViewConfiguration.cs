/*
 * Creates the level-up challenge's inbox item views. When the manager is enabled and the challenge
 * is completed and unrewarded, and its bonus is either not postponed or still within its time, one
 * completed view is built through the view factory and initialized.
 */
using System.Threading.Tasks;

using JetBrains.Annotations;

using Solrivex.Features.FeatureSystem;
using Solrivex.Features.LevelUpChallenge.UI;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Common.View;
using System.Collections.Generic;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.LevelUpChallenge.Inbox
{
    public class LevelUpChallengeInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        public LevelUpChallengeInboxItemViewConfiguration(ILevelUpChallengeManager levelUpChallengeManager, IViewFactory viewFactory)
        {
            _levelUpChallengeManager = levelUpChallengeManager;
            _viewFactory = viewFactory;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (_levelUpChallengeManager.Enabled)
            {
                var state = _levelUpChallengeManager.State;

                // Mirrors the count configuration's test, so the badge count and the item list
                // agree.
                if (state != null && state.Completed == true
                    && (state.IsBonusPostponed != true || _levelUpChallengeManager.TimeToBonusEnd.TotalMilliseconds > 0)
                    && (state.Rewarded == null || state.Rewarded == false))
                {
                    var view = _viewFactory.CreateView<LevelUpChallengeCompletedInboxView>();
                    view.Initialize();
                    return new List<IInBoxItemView> { view };
                }
            }

            // When no view applies, the result is null rather than an empty list, so callers must
            // handle a null result.
            return null;
        }

        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly IViewFactory _viewFactory;
    }
}
