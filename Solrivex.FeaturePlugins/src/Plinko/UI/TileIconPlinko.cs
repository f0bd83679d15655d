/*
 * Wraps a Plinko state as a scroll tile 1 wide and 2 tall, with equality that ignores what the
 * state contains.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Plinko.Dto;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
	public class TileIconPlinko : TileIconBase
	{
		public PlinkoStateDTO State { get; }

		public TileIconPlinko(PlinkoStateDTO state)
		{
			State = state;

			Width = 1;
			Height = 2;
		}

        protected bool Equals(TileIconPlinko other)
        {
            // Two tiles are equal when the base agrees and both have, or both lack, a state; two
            // different non-null states still compare equal.
            return base.Equals(other) && (State == null) == (other.State == null);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconPlinko) obj);
        }

        public override int GetHashCode()
        {
            // Matches Equals: only the presence of a state adds 1 or 0, e.g. a base hash of 2
            // gives 794 ^ 1 = 795.
            return base.GetHashCode() * 397 ^ (State != null ? 1 : 0);
        }
    }
}
