/*
 * Builds the fishing inbox entries. When the fishing state is valid and the daily hook's
 * TimeToNext is below zero, it creates and initializes a single FishingInboxGiftView with its
 * Amount text filled in. Otherwise it returns a completed task that holds null, not an empty list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.Fishing.Services;

namespace Solrivex.FeaturePlugins.Fishing.Inbox
{
    public class FishingInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IFishingService _fishingService;
        private readonly IViewFactory _viewFactory;
        
        public FishingInboxItemViewConfiguration(IFishingService fishingService, IViewFactory viewFactory)
        {
            _fishingService = fishingService;
            _viewFactory = viewFactory;
        }
        
        public Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (_fishingService.HasValidState && _fishingService.State.DailyHooks?.TimeToNext < 0)
            {
                var view = _viewFactory.CreateView<FishingInboxGiftView>();
                view.Initialize();
                // Initialize runs before the text is set. A null Amount is shown as "0".
                view.Amount.Text = _fishingService.State.DailyHooks.Amount.GetValueOrDefault().ToString();
                return Task.FromResult(new List<IInBoxItemView> {view});
            }

            return Task.FromResult<List<IInBoxItemView>>(null);
        }
    }
}
