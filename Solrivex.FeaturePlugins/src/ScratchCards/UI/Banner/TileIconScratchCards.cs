/*
 * Tile model for the scratch-card banner, one unit wide and two high, carrying the feature state.
 * Equality and the hash use the base values plus only whether State is null, so two icons with
 * different non-null states compare equal.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.ScratchCards.Dto;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Banner
{
    public class TileIconScratchCards : TileIconBase
    {
        public ScratchCardsStateDTO State { get; }

        public TileIconScratchCards(ScratchCardsStateDTO state)
        {
            State = state;
            Width = 1;
            Height = 2;
        }

        protected bool Equals(TileIconScratchCards other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            return (State == null) == (other.State == null);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconScratchCards) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null state adds 0 and a non-null one adds 1, matching the null check in
                // Equals.
                return (base.GetHashCode() * 397) ^ (State != null ? 1 : 0);
            }
        }
    }
}
