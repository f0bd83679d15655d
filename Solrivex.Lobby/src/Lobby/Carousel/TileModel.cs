/*
 * Holds an ordered list of carousel pages and compares them by value, page by page in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Lobby.Lobby.GameIconsScroll;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class TileModel
    {
        public TileModel()
        {
            Pages = new List<TilePage>();
        }

        /// <summary>
        /// Starts empty. The setter allows replacing the list, even with null, and Equals and
        /// GetHashCode handle that case.
        /// </summary>
        public List<TilePage> Pages { get; set; }

        #region Equality

        /// <summary>
        /// Pages must match in count and, index by index, under TilePage equality. Two models whose
        /// Pages are both null are equal.
        /// </summary>
        protected bool Equals(TileModel other)
        {
            if (other == null) return false;
            if (Pages == null && other.Pages == null) return true;
            if (Pages == null || other.Pages == null) return false;
            if (Pages.Count != other.Pages.Count) return false;
            for (int i = 0; i < Pages.Count; i++)
            {
                if (!Pages[i].Equals(other.Pages[i])) return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TileModel)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash combines the pages' hashes in order, matching how Equals compares
                // contents.
                if (Pages == null) return 0;
                int hash = 17;
                foreach (var page in Pages)
                {
                    // Multiplying by 31 before each addition makes page order affect the hash; a
                    // null page contributes 0.
                    hash = hash * 31 + (page?.GetHashCode() ?? 0);
                }

                return hash;
            }
        }

        #endregion

    }

}
