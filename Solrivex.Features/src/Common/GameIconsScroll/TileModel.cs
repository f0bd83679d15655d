/*
 * A tiled layout held as an ordered list of pages, with value equality that compares pages
 * pairwise in order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class TileModel
    {
        public TileModel()
        {
            // Starts with an empty page list rather than null.
            Pages = new List<TilePage>();
        }

        public List<TilePage> Pages { get; set; }

        protected bool Equals(TileModel other)
        {
            if (other == null)return false;
            // Two null page lists are equal and a single null is not; otherwise the counts must
            // match and each page must equal the page at the same index.
            if (Pages == null && other.Pages == null) return true;
            if (Pages == null || other.Pages == null) return false;
            if (Pages.Count != other.Pages.Count) return false;

            for (var i = 0; i < Pages.Count; i++)
            {
                if (!Pages[i].Equals(other.Pages[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, as in TileIconBase.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileModel) obj);
        }

        public override int GetHashCode()
        {
            // Combines the pages' hashes in order, as Equals compares them.
            return (Pages != null ? Pages.Aggregate(0, (h, page) => unchecked(h*397 ^ page.GetHashCode())) : 0);
        }
    }
}
