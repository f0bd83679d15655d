/*
 * Wraps a GameIconModel as a page tile, turning a cell size string such as "2x1" into Width and
 * Height in cells. Equality and hashing combine the base tile state with the model Id, so two
 * tiles built from models with the same Id can compare equal.
 */
using System;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class TileIconGame : TileIconBase
    {
        public GameIconModel Model { get; }

        /// <summary>
        /// A missing size gives 1x1. An unknown size string leaves Width and Height at 0, so the
        /// tile takes no cells.
        /// </summary>
        public TileIconGame(GameIconModel icon, string sizeType)
        {
            StickToPage = false;
            Model = icon;
            if (string.IsNullOrEmpty(sizeType))
            {
                Width = 1;
                Height = 1;
            }
            else
            {
                // The match is exact and case-sensitive, so "2X1" or " 2x1" counts as unknown.
                switch (sizeType)
                {
                    case "1x1":
                        Width = 1;
                        Height = 1;
                        break;
                    case "2x1":
                        Width = 2;
                        Height = 1;
                        break;
                    case "1x2":
                        Width = 1;
                        Height = 2;
                        break;
                    case "2x2":
                        Width = 2;
                        Height = 2;
                        break;
                }
            }
        }

        protected bool Equals(TileIconGame other)
        {
            // Base equality must hold first; the model Id check only narrows it further.
            if (!base.Equals(other))return false;
            if (Model == null && other.Model == null) return true;
            if (Model == null || other.Model == null) return false;
            // Models are compared by Id, as the hash is.
            return string.Equals(Model.Id, other.Model.Id);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so an instance of a subclass never equals a plain
            // TileIconGame, which keeps Equals symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconGame) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                // The unchecked block lets the multiply wrap on overflow instead of throwing; a
                // null model or null Id adds 0.
                hashCode = (hashCode*397) ^ (Model?.Id != null ? Model.Id.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
