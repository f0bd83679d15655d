/*
 * Creates the pirates daily-gift inbox view when the feature is enabled, has state and its daily
 * bonus is ready.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.Pirates.UI;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Pirates.Inbox
{
    public class PiratesInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IPiratesManager _headlineManager;
        private readonly IViewFactory _viewFactory;

        public PiratesInboxItemViewConfiguration(
            IPiratesManager headlineManager,
            IViewFactory viewFactory)
        {
            _headlineManager = headlineManager;
            _viewFactory = viewFactory;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            // A null TimeToNext counts as 0, so a bonus with no timer is shown. Unlike the count
            // configuration, this does not check the time until the event ends.
            if (_headlineManager.Enabled 
                && _headlineManager.State != null
                && _headlineManager.State.DailyBonus.TimeToNext.GetValueOrDefault() <= 0)
            {
                var headlineView = _viewFactory.CreateView<PiratesInboxGiftView>();
                return new List<IInBoxItemView>()
                {
                    headlineView,
                };
            }

            // Null, not an empty list, is returned when there is nothing to show.
            return null;
        }
    }
}
