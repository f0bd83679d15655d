/*
 * Builds the piggy's inbox item view. When the manager is disabled it returns null. Otherwise it
 * uses the custom scene featurePiggyInbox.scene if the resource loader has one, and falls back to
 * the view factory. It then initializes the view, fills it from the bank info and returns it as a
 * one-element list. The view type has to implement both IHeadlinePiggyInboxView and
 * IInBoxItemView, since both are reached by casting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
    internal class HeadlinePiggyInboxItemViewConfiguration<TView, TManager> :
        IInboxItemViewConfiguration where TView : Node where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyManager<TManager> _piggyManager;
        private readonly IViewFactory _viewFactory;
        private readonly IHeadlinePiggyResourceLoader<TManager> _HeadlinePiggyResourceLoader;

        public HeadlinePiggyInboxItemViewConfiguration(
            IHeadlinePiggyManager<TManager> piggyManager,
            IViewFactory viewFactory,
            IHeadlinePiggyResourceLoader<TManager> HeadlinePiggyResourceLoader)
        {
            _piggyManager = piggyManager;
            _viewFactory = viewFactory;
            _HeadlinePiggyResourceLoader = HeadlinePiggyResourceLoader;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (!_piggyManager.Enabled)
            {
                // A disabled manager yields null, not an empty list.
                return null;
            }

            // The bank info is read once and passed to FillValues as it is, even when null.
            var state = _piggyManager.HeadlinePiggyBankInfo;
            TView itemView = default(TView);
            if (_HeadlinePiggyResourceLoader.CustomSceneExists())
            {
                itemView = _HeadlinePiggyResourceLoader.CreateCustomScene<TView>("featurePiggyInbox.scene");
            }

            // Covers both no custom scene and a custom scene that came back null.
            if (itemView == null)
            {
                itemView = _viewFactory.CreateView<TView>(null);
            }

            itemView.Initialize();
            // TView must implement IHeadlinePiggyInboxView, otherwise the as-cast gives null and
            // this call throws.
            await (itemView as IHeadlinePiggyInboxView).FillValues(state).ConfigureAwait(false);
  
            var result = new List<IInBoxItemView>
            {
                    itemView as IInBoxItemView,
            };

            return result;
        }
    }
}
