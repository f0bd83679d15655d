/*
 * A tile icon's grid rectangle, compared by value over its position and size.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
    public class TileIconBase
    {
        public int X { get; set; }
        public int Y { get; set; }
        public bool StickToPage { get; set; } = true;
        public int Width { get; set; }
        public int Height { get; set; }


        protected bool Equals(TileIconBase other)
        {
            // StickToPage is left out of equality and hashing, so icons that differ only in it
            // compare equal.
            return X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so a subclass never equals a base instance
            // with the same rectangle.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconBase)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the same fields Equals compares using multiplier 397; unchecked lets
                // overflow wrap.
                var hashCode = X;
                hashCode = (hashCode * 397) ^ Y;
                hashCode = (hashCode * 397) ^ Width;
                hashCode = (hashCode * 397) ^ Height;
                return hashCode;
            }
        }
    }
}
