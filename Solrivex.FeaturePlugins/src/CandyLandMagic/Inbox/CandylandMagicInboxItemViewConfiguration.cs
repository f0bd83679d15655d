/*
 * Creates the feature's inbox item views. It returns null when the feature is disabled; otherwise
 * it returns a list with at most one daily gift view. An empty list means the feature is on but no
 * gift is due. The gift view is made only when the state exists and its daily free chips amount is
 * above zero. It is then created by the view factory and initialized, and its Amount text is set
 * to that number.
 */
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Common.View;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inbox
{
    public class CandylandMagicInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly IViewFactory _viewFactory;

        public CandylandMagicInboxItemViewConfiguration(
            ICandylandMagicManager featureManager,
            IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _viewFactory = viewFactory;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (!_featureManager.Enabled) return null;

            List<IInBoxItemView> inboxViews = new List<IInBoxItemView>();

            CandylandMagicInboxGiftView dailyGiftInboxItem = CreateDailyGiftItem();
            if (dailyGiftInboxItem != null)
            {
                inboxViews.Add(dailyGiftInboxItem);
            }

            return inboxViews;
        }

        private CandylandMagicInboxGiftView CreateDailyGiftItem()
        {
            var state = _featureManager.State;
            if (state == null) return null;
            
            // A null DailyFreeChips becomes 0 and is dropped by the next check. For example, null
            // gives 0 and no item, while 50 gives an item showing "50".
            var dailyBonusAmount = state.DailyFreeChips.GetValueOrDefault();
            if (!(dailyBonusAmount > 0)) return null;

            var inboxItem = _viewFactory.CreateView<CandylandMagicInboxGiftView>();
            inboxItem.Initialize();

            inboxItem.Amount.Text = dailyBonusAmount.ToString();
            return inboxItem;
        }
    }
}
