/*
 * Builds the inbox item view for the piggy-bank offer. When the piggy manager is disabled it
 * returns null rather than an empty list. Otherwise it creates one view, from the custom scene if
 * one exists and loads, or else from the view factory. It initializes the view, fills it from the
 * headline piggy-bank info and returns it in a single-item list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
	internal class HalloweenPiggyInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
	    private readonly IHalloweenPiggyManager _piggyManager;
	    private readonly IViewFactory _viewFactory;
	    private readonly IHalloweenPiggyResourceLoader _halloweenPiggyResourceLoader;

	    public HalloweenPiggyInboxItemViewConfiguration(IHalloweenPiggyManager piggyManager, IViewFactory viewFactory, IHalloweenPiggyResourceLoader halloweenPiggyResourceLoader)
	    {
		    _piggyManager = piggyManager;
		    _viewFactory = viewFactory;
		    _halloweenPiggyResourceLoader = halloweenPiggyResourceLoader;
	    }

	    public async Task<List<IInBoxItemView>> CreateItemViews()
	    {
		    if (!_piggyManager.Enabled)
		    {
			    return null;
		    }

		    var piggyDto = _piggyManager.HalloweenManager.HeadlinePiggyBankInfo;

			HalloweenPiggyInboxView itemView = null;
		    if (_halloweenPiggyResourceLoader.CustomSceneExists())
		    {
			    itemView = _halloweenPiggyResourceLoader.CreateCustomScene<HalloweenPiggyInboxView>("featurePiggyInbox.scene");
		    }
			    
		    if (itemView == null)
		    {
				itemView = _viewFactory.CreateView<HalloweenPiggyInboxView>();
		    }
		    // Initialize runs before FillValues writes prices, texts and chip items into the
		    // view's nodes.
		    itemView.Initialize();

		    await itemView.FillValues(piggyDto).ConfigureAwait(false);
		    return new List<IInBoxItemView> { itemView };
	    }
    }
}
