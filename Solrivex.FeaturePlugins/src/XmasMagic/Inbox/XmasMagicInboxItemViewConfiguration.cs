/*
 * Builds the inbox item views for the daily gift. CreateItemViews returns null when the feature is
 * disabled. Otherwise it returns a list with the gift item when the state has daily free chips
 * above zero, or an empty list. The gift view comes from the view factory, is initialized and
 * shows the chip amount as text.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.Inbox
{
    public class XmasMagicInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IViewFactory _viewFactory;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;

        public XmasMagicInboxItemViewConfiguration(
            IXmasMagicManager featureManager,
            IViewFactory viewFactory,
            ICompensationHolder compensationHolder,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration)
        {
            _featureManager = featureManager;
            _viewFactory = viewFactory;
            _compensationHolder = compensationHolder;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            // Callers get null when the feature is disabled but an empty list when it is enabled
            // with no gift, so they must handle both.
            if (!_featureManager.Enabled)
                return null;
            
            var result = new List<IInBoxItemView>();

            var dailyGiftInboxItem = CreateDailyGiftItem();
            if (dailyGiftInboxItem != null)
            {
                result.Add(dailyGiftInboxItem);
            }

            return result;
        }

        private XmasMagicInboxGiftView CreateDailyGiftItem()
        {
            var state = _featureManager.State;

            if (state == null)
                return null;

            // A missing value counts as zero, so null or 0 yields no item. For example, 5 yields a
            // view whose Amount shows "5".
            var dailyFreeChips = state.DailyFreeChips ?? 0;

            if (dailyFreeChips <= 0)
                return null;

            var itemView = _viewFactory.CreateView<XmasMagicInboxGiftView>();

            itemView.Initialize();
            itemView.Amount.Text = dailyFreeChips.ToString();

            return itemView;
        }
    }
}
