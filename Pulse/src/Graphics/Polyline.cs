using System;
using System.Collections.Generic;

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

    /// <summary>
    /// A line through the data points drawn as textured quads, one per segment (and one from the
    /// last point back to the first when closed). Each quad is Width wide across its segment,
    /// takes its colours from the two end points and spans the texture once: U along the segment,
    /// V across it.
    /// </summary>
    public class Polyline {
        public readonly float Width;
        public readonly bool IsClosed;

        private PolylineDataItem[] _data;

        public Polyline (float width, bool isClosed, params PolylineDataItem[] data) {
            Width = width;
            IsClosed = isClosed;
            Data = data;
        }

        /// <summary>
        /// Setting new points rebuilds Vertices.
        /// </summary>
        public IList<PolylineDataItem> Data {
            get { return _data; }
            set {
                _data = new PolylineDataItem[value.Count];
                value.CopyTo (_data, 0);
                Vertices = BuildVertices ();
            }
        }

        /// <summary>
        /// Four vertices per segment, in the QuadHelper corner order.
        /// </summary>
        public VertexPosition2DColorTexture[] Vertices { get; private set; }

        private VertexPosition2DColorTexture[] BuildVertices () {
            int segments = _data.Length < 2 ? 0 : (IsClosed ? _data.Length : _data.Length - 1);
            var vertices = new VertexPosition2DColorTexture[segments * 4];
            float half = Width / 2f;

            for (int i = 0; i < segments; i++) {
                var from = _data[i];
                var to = _data[(i + 1) % _data.Length];

                // Unit normal of the segment, scaled to half the width; a zero-length segment has
                // none and gives an empty quad.
                var direction = Vector2D.Normalize (to.Point - from.Point);
                var normal = new Vector2D (-direction.Y * half, direction.X * half);

                int v = i * 4;
                vertices[v] = Vertex (from.Point + normal, from.Color, 0f, 1f);
                vertices[v + 1] = Vertex (from.Point - normal, from.Color, 0f, 0f);
                vertices[v + 2] = Vertex (to.Point - normal, to.Color, 1f, 0f);
                vertices[v + 3] = Vertex (to.Point + normal, to.Color, 1f, 1f);
            }

            return vertices;
        }

        private static VertexPosition2DColorTexture Vertex (Vector2D position, Color color, float u, float v) {
            return new VertexPosition2DColorTexture {
                Position = position,
                Color = color,
                TextureCoordinates = new Vector2D (u, v)
            };
        }
    }

    public class PolylineSheet {
        public readonly PolylineData[] Lines;

        public PolylineSheet (params PolylineData[] args) {
            Lines = args;
        }
    }
}
