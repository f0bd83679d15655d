/*
 * Lobby tile model for the tournaments banner. It holds the tournament state it was created from,
 * occupies a Width of 1 and a Height of 2, and compares equal to another tile of the same exact
 * type with an equal base and an equal State.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Tournament.Dto;

namespace Solrivex.FeaturePlugins.Tournaments.Lobby.Banner
{
    public class TileIconTournaments : TileIconBase
    {
        public TournamentDto State { get; }

        public TileIconTournaments(TournamentDto state)
        {
            State = state;
            Width = 1;
            Height = 2;
        }

        protected bool Equals(TileIconTournaments other)
        {
            return base.Equals(other) && Equals(State, other.State);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring the exact runtime type keeps a subclass from comparing equal to this
            // class.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconTournaments) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplication binds before XOR, so this is (base hash × 397) ^ state hash, with
                // a null State adding 0. Unchecked lets the product wrap instead of throwing.
                return base.GetHashCode() * 397 ^ (State != null ? State.GetHashCode() : 0);
            }
        }
    }
}
