/*
 * Creates the single puzzle gift view for the inbox when the service is enabled and has a daily
 * free chip offer, and returns null when there is nothing to show.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.View;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.UI;
using Pulse;

namespace Solrivex.FeaturePlugins.PuzzleHl.Inbox
{
  class PuzzleHlInboxItemViewConfiguration : IInboxItemViewConfiguration
  {
    private readonly IPuzzleHlService _puzzleHlService;
    private readonly IViewFactory _viewFactory;

    public PuzzleHlInboxItemViewConfiguration(IPuzzleHlService puzzleHlService, IViewFactory viewFactory)
    {
      _puzzleHlService = puzzleHlService;
      _viewFactory = viewFactory;
    }

    public async Task<List<IInBoxItemView>> CreateItemViews()
    {
      if (_puzzleHlService.Enabled)
      {
        var state = _puzzleHlService.State;
        // Needs both a chip type and a positive count; a null count reads as 0 and is rejected.
        if (state?.DailyFreeChipType!= null && state.DailyFreeChips.GetValueOrDefault() > 0)
        {
          var itemView = _viewFactory.CreateView<PuzzleHlInboxGiftsView>(null);
          // The view is initialized here, so the inbox receives it ready for use.
          itemView.Initialize();
          return new List<IInBoxItemView> { itemView };
        }
      }
      return null;
    }
  }
}
