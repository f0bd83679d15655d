/*
 * Builds the tile icon for the high-roller wheel on the pages the base factory allows. A page gets
 * no icon when the feature is disabled or its state is not marked high-roller only.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    using Common.Services;
    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.FeaturePlugins.WheelOfWins.Services;

    public class HrrWheelOfWinsIconFactory : PageRestrictedIconFactory
    {
        private readonly IWheelOfWinsManager _featureManager;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.StandaloneIconOnlyFactory;

        public HrrWheelOfWinsIconFactory(IWheelOfWinsManager featureManager, IClientProperties clientProperties)
            : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_featureManager.Enabled)
            {
                return null;
            }

            var state = _featureManager.State;
            // Only a state whose HighRollerOnly equals true produces an icon, so a missing state
            // and a null or false flag both return null.
            if (state == null || state.HighRollerOnly != true)
            {
                return null;
            }

            return new TileIconWheelOfWins(state);
        }

        /// <summary>
        /// Supplies the icon-pages key from WheelOfWinsConstants to the page-restricted base
        /// factory.
        /// </summary>
        protected override string FeatureClientProperty
        {
            get { return WheelOfWinsConstants.ClientProperties.IconPages; }
        }
    }
}
