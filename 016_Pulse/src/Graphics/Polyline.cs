using System;

namespace Pulse.Graphics {
    public struct PolylineDataItem {
        public Vector2D Point;
        public Color Color;

        /// <summary>
        /// The color defaults to white.
        /// </summary>
        public PolylineDataItem (Vector2D point) : this (point, Color.White) { }

        public PolylineDataItem (Vector2D point, Color color) : this() {
            Point = point;
            Color = color;
        }

        /// <summary>
        /// Returns the Euclidean distance between the two points.
        /// </summary>
        public float DestinationTo (Vector2D other) {
            return Vector2D.Distance (Point, other);
        }

        public float DestinationTo (PolylineDataItem other) {
            return DestinationTo (other.Point);
        }

        /// <summary>
        /// A vertical segment is handled separately and returns plus or minus half pi straight
        /// away.
        /// </summary>
        public float AngleTo (Vector2D other) {
            if (other.X == Point.X) {
                return Point.Y > other.Y ? -(float)(Math.PI * 0.5) : (float)(Math.PI * 0.5);
            }

            // Atan2 gives the angle from this point to the other, in the range minus pi to pi.
            return (float)Math.Atan2 (other.Y - Point.Y, other.X - Point.X);
        }

        public float AngleTo (PolylineDataItem other) {
            return AngleTo (other.Point);
        }
    }

    public struct PolylineData {
        public readonly PolylineDataItem[] Points;

        public PolylineData (params PolylineDataItem[] args) {
            Points = args;
        }
    }

    public class PolylineSheet {
        public readonly PolylineData[] Lines;

        public PolylineSheet (params PolylineData[] args) {
            Lines = args;
        }
    }
}
