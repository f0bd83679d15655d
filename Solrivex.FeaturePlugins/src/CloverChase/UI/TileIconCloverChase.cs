/*
 * Tile icon that carries the clover chase config-and-state response and occupies a 1-wide, 2-high
 * tile. Two icons are equal when base equality holds, their runtime types match, and both have or
 * both lack a response. The response contents are never compared, so a state change alone does not
 * make icons differ.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.LuckyCloverChase.Dto;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class TileIconCloverChase : TileIconBase
    {
        public LuckyCloverChaseConfigAndStateResponse CloverChase { get; private set; }

        public TileIconCloverChase(LuckyCloverChaseConfigAndStateResponse cloverChase)
        {
            CloverChase = cloverChase;
            Width = 1;
            Height = 2;
        }

        protected bool Equals(TileIconCloverChase other)
        {
            if (base.Equals(other) == false)
            {
                return false;
            }
            // Two icons with different non-null responses still compare equal.
            return (CloverChase == null && other.CloverChase == null) || (CloverChase != null && other.CloverChase != null);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TileIconCloverChase) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses only whether a response is present, like Equals.
                return (base.GetHashCode() * 397) ^ (CloverChase != null ? 1 : 0);
            }
        }
    }
}
