/*
 * Lobby icon factory for the tournaments banner. It creates a tile holding the current tournament
 * state only while the feature is enabled, time remains, and state exists, and returns null
 * otherwise.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.Tournaments.Services;

namespace Solrivex.FeaturePlugins.Tournaments.Lobby.Banner
{
    public class TournamentsIconFactory : PageRestrictedIconFactory
    {
        private readonly ITournamentsManager _featureManager;

        public TournamentsIconFactory(ITournamentsManager featureManager, IClientProperties clientProperties) : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // A null return means no banner tile; this covers a disabled feature and a tournament
            // with zero or negative remaining time.
            if (!_featureManager.Enabled || _featureManager.TimeToEnd.TotalMilliseconds <= 0)
                return null;
            
            var state = _featureManager.State;
            if (state == null)
                return null;

            // The tile keeps the state object as it is at this moment; a later state object makes
            // an unequal tile.
            return new TileIconTournaments(state);
        }

        /// <summary>
        /// Client-property key that this factory gives its page-restricted base class.
        /// </summary>
        protected override string FeatureClientProperty => "tournaments.iconPages";
    }
}
