/*
 * Builds the farm's inbox views. When the current state has a collectable daily cash bonus, it
 * creates one DailyCashInboxView showing the formatted amount; otherwise it returns null.
 * DailyCashInboxController then handles that view's button.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.FeaturePlugins.FarmHl.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Farm.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.Inbox
{
    public class FarmInboxViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IFarmHlService _farmHlService;
        private readonly IViewFactory _viewFactory;

        public FarmInboxViewConfiguration(IFarmHlService farmHlService, IViewFactory viewFactory)
        {
            _farmHlService = farmHlService;
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// Nothing is awaited, so the method completes synchronously.
        /// </summary>
        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            var state = _farmHlService.GetState();
            // Returns null rather than an empty list when there is nothing to show, for example
            // when the bonus flag is set but the count is 0.
            if (state == null || state.DailyBonusExist != true || state.DailyFarmCashCount.GetValueOrDefault() <= 0)
            {
                return null;
            }

            var view = _viewFactory.CreateView<DailyCashInboxView>();
            // The amount shown is the count at creation time and is not updated while the view
            // exists.
            view.CompensationTxt.Text = FarmViewExtensions.FormatCash(state.DailyFarmCashCount.GetValueOrDefault());

            return new List<IInBoxItemView> {view};
        }
    }
}
