/*
 * Builds the scratch-card banner tile model for a page, with the base factory limiting pages
 * through the "scratchCards.iconPages" client property. No icon is made while the feature is
 * disabled or its state is null.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.ScratchCards.Services;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Banner
{
    public class ScratchCardsIconFactory : PageRestrictedIconFactory
    {
        private readonly IScratchCardsManager _featureManager;

        public ScratchCardsIconFactory(IScratchCardsManager featureManager, IClientProperties clientProperties) : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;


        /// <summary>
        /// A null return means no scratch-card tile for this page; the manager's state object is
        /// stored in the model.
        /// </summary>
        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_featureManager.Enabled)
            {
                return null;
            }
            var state = _featureManager.State;
            if (state == null)
            {
                return null;
            }

            return new TileIconScratchCards(state);
        }

        protected override string FeatureClientProperty { get; } = "scratchCards.iconPages";
    }
}
