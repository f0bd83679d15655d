/*
 * Scroll tile model for the booster, one cell wide and two tall. Equality needs base equality plus
 * booster info being present on both tiles or absent on both, so tiles holding different boosters
 * still compare equal.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.TurboWins.UI
{
    public class TileIconTurboWin : TileIconBase
    {
        public TurboWinsBoosterResponse TurboInfo { get; private set; }

        public TileIconTurboWin(TurboWinsBoosterResponse turboInfo)
        {
            TurboInfo = turboInfo;
            Width = 1;
            Height = 2;
        }

        protected bool Equals(TileIconTurboWin other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            // Only the presence of booster info is compared, never its contents.
            return (TurboInfo == null && other.TurboInfo == null) || (TurboInfo != null && other.TurboInfo != null);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match, so a subclass instance never equals this one.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((TileIconTurboWin)obj);
        }

        public override int GetHashCode()
        {
            // Hashes only whether booster info is present, as Equals does.
            return (base.GetHashCode() * 397) ^ (TurboInfo != null ? 1 : 0);
        }
    }
}
