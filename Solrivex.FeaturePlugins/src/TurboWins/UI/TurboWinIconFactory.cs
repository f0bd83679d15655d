/*
 * Creates the turbo-win scroll tile from the holder's current booster data. It returns null when
 * there is no data or the booster is not flagged active.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.TurboWins;

namespace Solrivex.FeaturePlugins.TurboWins.UI
{
    public class TurboWinIconFactory : FirstPageOnlyIconFactory
    {
        private readonly TurboWinHolder _turboWinHolder;
        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        
        public TurboWinIconFactory(TurboWinHolder turboWinHolder)
        {
            _turboWinHolder = turboWinHolder;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            var turboInfo = _turboWinHolder.TurboWinInfo?.Value;
            // A null IsTurboWinsActive counts as inactive.
            if (turboInfo == null || !turboInfo.IsTurboWinsActive.GetValueOrDefault())
            {
                return null;
            }

            return new TileIconTurboWin(turboInfo.Booster);
        }
    }
}
