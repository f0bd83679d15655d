/*
 * Builds the piggy bank inbox item. When the piggy manager is enabled, it creates
 * XmasMagicPiggyInboxView from the loader's custom scene if one exists, or from the view factory
 * otherwise. It then initializes the view, fills it from the headline piggy bank info and returns
 * it as a one-item list. When the manager is disabled it returns null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    internal class XmasMagicPiggyInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IXmasMagicPiggyManager _piggyManager;
        private readonly IViewFactory _viewFactory;
        private readonly IXmasMagicPiggyResourceLoader _halloweenPiggyResourceLoader;

        public XmasMagicPiggyInboxItemViewConfiguration(IXmasMagicPiggyManager piggyManager, IViewFactory viewFactory, IXmasMagicPiggyResourceLoader halloweenPiggyResourceLoader)
        {
            _piggyManager = piggyManager;
            _viewFactory = viewFactory;
            _halloweenPiggyResourceLoader = halloweenPiggyResourceLoader;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (!_piggyManager.Enabled)
                return null;

            // State and HeadlinePiggyBankInfo are read without null checks, so both must be set
            // whenever the piggy manager is enabled.
            var state = _piggyManager.XmasMagicManager.State.HeadlinePiggyBankInfo;

            XmasMagicPiggyInboxView itemView = null;

            if (_halloweenPiggyResourceLoader.CustomSceneExists())
            {
                itemView = _halloweenPiggyResourceLoader.CreateCustomScene<XmasMagicPiggyInboxView>("featurePiggyInbox.scene");
            }

            // The factory is used both when no custom scene exists and when creating the custom
            // scene returned null.
            if(itemView == null)
            {
                itemView = _viewFactory.CreateView<XmasMagicPiggyInboxView>();
            }

            itemView.Initialize();

            await itemView.FillValues(state).ConfigureAwait(false);

            return new List<IInBoxItemView> {itemView};
        }
    }
}
