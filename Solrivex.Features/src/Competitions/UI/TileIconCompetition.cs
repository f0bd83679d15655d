/*
 * Tile icon that carries an active competition and occupies a 1 by 2 tile. Equality combines base
 * equality with the competition's Id and icon URI, so a changed icon counts as a different tile.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Competition.Dto;

namespace Solrivex.Features.Competitions.UI
{
    public class TileIconCompetition : TileIconBase
    {
        public ActiveCompetitionDTO Competition { get; }

        public TileIconCompetition(ActiveCompetitionDTO competition)
        {
            Competition = competition;
            
            Width = 1;
            Height = 2;
        }

        protected bool Equals(TileIconCompetition other)
        {
            if (!base.Equals(other))
            {
                return false;
            }
            
            // Two null competitions are equal. Null Ids compare as the Id type's default value.
            // Icons with the same Id but a different IconResourceUri are not equal.
            return ((Competition == null && other.Competition == null) || (Competition != null && other.Competition != null &&
                                                                           Competition.Id.GetValueOrDefault() == other.Competition.Id.GetValueOrDefault() &&
                                                                           Competition.IconResourceUri ==
                                                                           other.Competition.IconResourceUri));
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact runtime type match, so an instance of a derived type never equals
            // this one.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconCompetition) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses the competition Id, which Equals compares.
                return (base.GetHashCode() * 397) ^ (Competition != null ? Competition.Id.GetValueOrDefault().GetHashCode() : 0);
            }
        }
    }
}
