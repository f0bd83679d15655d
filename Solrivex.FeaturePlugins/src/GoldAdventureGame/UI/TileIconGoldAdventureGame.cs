/*
 * Tile model for the board game icon, one unit wide and two high, carrying the board game state.
 * Equality adds to the base check only whether a state exists, so icons with different non-null
 * states compare equal.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.BoardGame.Dto;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class TileIconGoldAdventureGame : TileIconBase
    {
        public BoardGameStateDTO State { get; }

        public TileIconGoldAdventureGame(BoardGameStateDTO state)
        {
            State = state;

            Width = 1;
            Height = 2;
        }
        
        protected bool Equals(TileIconGoldAdventureGame other) {
            if (!base.Equals(other)) return false;
            // State contents are ignored, matching GetHashCode.
            return (State == null) == (other.State == null);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps derived types from comparing equal to this one.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconGoldAdventureGame) obj);
        }
        
        public override int GetHashCode() {
            // The hash mixes in only whether a state exists, matching equality.
            return base.GetHashCode() * 397 ^ (State != null ? 1 : 0);
        }
        
    }
}
