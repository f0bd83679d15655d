/*
 * Tile icon model for the free-spins level-up banner. It holds the goal DTO from the manager and a
 * fixed size of Width 1 and Height 2.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Levelupfs.Dto;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI.Banner
{
	// ReSharper disable once ClassNeverInstantiated.Global
	public class TileIconFreeSpinsLevelUp : TileIconBase
    {
        public LevelUpFreeSpinsGoalDTO State { get; }

        public TileIconFreeSpinsLevelUp(LevelUpFreeSpinsGoalDTO state)
        {
            State = state;
            
            Width = 1;
            Height = 2;
        }

        #region Equality
        protected bool Equals(TileIconFreeSpinsLevelUp other)
        {
            if (!base.Equals(other))
            {
                return false;
            }
            
            // Only whether State is present matters: two icons with different non-null states are
            // equal when their base parts match.
            return (State == null) == (other.State == null);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconFreeSpinsLevelUp)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the base hash with 1 or 0 for State presence, matching Equals so that
                // equal icons hash alike.
                return (base.GetHashCode() * 397) ^ (State != null ? 1 : 0);
            }
        }
        #endregion
    }
}
