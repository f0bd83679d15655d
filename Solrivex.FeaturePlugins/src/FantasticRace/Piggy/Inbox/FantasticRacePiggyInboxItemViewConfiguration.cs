/*
 * Creates the single inbox view for the race piggy bank. It returns nothing when the manager is
 * disabled. Otherwise it takes a FantasticRacePiggyInboxView from the custom inbox scene or,
 * failing that, from the view factory. It initialises that view and fills it from the current
 * piggy bank info.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    internal class FantasticRacePiggyInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IFantasticRacePiggyManager _piggyManager;
        private readonly IViewFactory _viewFactory;
        private readonly IFantasticRacePiggyResourceLoader _fantasticRacePiggyResourceLoader;

        public FantasticRacePiggyInboxItemViewConfiguration(IFantasticRacePiggyManager piggyManager, IViewFactory viewFactory, IFantasticRacePiggyResourceLoader fantasticRacePiggyResourceLoader)
        {
            _piggyManager = piggyManager;
            _viewFactory = viewFactory;
            _fantasticRacePiggyResourceLoader = fantasticRacePiggyResourceLoader;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (!_piggyManager.Enabled)
            {
                // Returns null rather than an empty list when the manager is disabled.
                return null;
            }

            // Read once here; the same info object is passed to FillValues after the view is
            // created.
            var state = _piggyManager.PiggyBankInfo;

            FantasticRacePiggyInboxView itemView = null;
            
            //IMPORTANT NOTE: Individual views are created via the scene load mechanism rather than using configuration.
            if (_fantasticRacePiggyResourceLoader.CustomSceneExists())
            {
                itemView =
                    _fantasticRacePiggyResourceLoader.CreateCustomScene<FantasticRacePiggyInboxView>(
                        "featurePiggyInbox.scene");
            }

            // Covers both a missing custom scene and a CreateCustomScene call that returns null.
            if (itemView == null)
            {
                itemView = _viewFactory.CreateView<FantasticRacePiggyInboxView>();
            }

            // Initialize is called before FillValues on both creation paths.
            itemView.Initialize();
            await itemView.FillValues(state).ConfigureAwait(false);

            return new List<IInBoxItemView> {itemView};
        }
    }
}
