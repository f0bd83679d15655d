/*
 * Builds the inbox items for the daily chip gift. It reads the Halloween manager's current state
 * and, when free daily chips remain, creates a single gift view through the view factory;
 * otherwise it yields no items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers;
using Solrivex.Features.PersonalOffers.UI;

namespace Solrivex.FeaturePlugins.Halloween.Inbox
{
	public class HalloweenInboxViewConfiguration : IInboxItemViewConfiguration
	{
		private readonly IHalloweenManager _halloweenManager;
		private readonly IViewFactory _viewFactory;

		public HalloweenInboxViewConfiguration(IHalloweenManager halloweenManager, IViewFactory viewFactory)
		{
			_halloweenManager = halloweenManager;
			_viewFactory = viewFactory;
		}

		public async Task<List<IInBoxItemView>> CreateItemViews()
		{
			var state = _halloweenManager.State;
			// Same condition as the count configuration, so the item count and the shown items
			// agree.
			if (state == null || state.DailyFreeChips.GetValueOrDefault() <= 0)
			{
				// Null, not an empty list, stands for no items here; a null state, a missing chip
				// count or a count of zero all end at this point.
				return null;
			}
			var view = _viewFactory.CreateView<HalloweenInboxGiftView>();
			return new List<IInBoxItemView> { view };
		}
	}
}
