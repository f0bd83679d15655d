/*
 * Two vertex layouts for 2D sprites that differ only in colour precision; Pack = 1 keeps each
 * field at the offset its VertexDescription declares, with no padding.
 */
using System.Runtime.InteropServices;

namespace Pulse.Graphics {
    /// <summary>
    /// 20-byte vertex: position (8 bytes), byte colour (4) and texture coordinates (8).
    /// </summary>
    [StructLayout (LayoutKind.Sequential, Pack = 1)]
    public struct VertexPosition2DColorTexture : IVertex {
        public Vector2D Position;
        public Color Color;
        public Vector2D TextureCoordinates;

        /// <summary>
        /// UniqueIndex 0; offsets follow field order: position at 0, the 4-byte colour at 8, so
        /// texture coordinates start at 12 and the stride is 12 + 8 = 20.
        /// </summary>
        public static readonly VertexDescription Description = new VertexDescription (0, 20,
            new VertexElement (VertexUsage.Position, VertexFormat.Vector2D, 0),
            new VertexElement (VertexUsage.Color, VertexFormat.Color, 8),
            new VertexElement (VertexUsage.TextureCoordinate, VertexFormat.Vector2D, 12));

        public VertexDescription GetDescription () {
            return Description;
        }
    }

    /// <summary>
    /// 32-byte vertex: position (8 bytes), float colour (16) and texture coordinates (8); the
    /// colour is not premultiplied.
    /// </summary>
    [StructLayout (LayoutKind.Sequential, Pack = 1)]
    public struct VertexPosition2DColorFTexture : IVertex {
        public Vector2D Position;
        public ColorF Color;
        public Vector2D TextureCoordinates;

        /// <summary>
        /// UniqueIndex 1; the float colour takes 16 bytes from offset 8, so texture coordinates
        /// move to 24 and the stride becomes 24 + 8 = 32.
        /// </summary>
        public static readonly VertexDescription Description = new VertexDescription (1, 32,
            new VertexElement (VertexUsage.Position, VertexFormat.Vector2D, 0),
            new VertexElement (VertexUsage.Color, VertexFormat.ColorF, 8),
            new VertexElement (VertexUsage.TextureCoordinate, VertexFormat.Vector2D, 24));

        public VertexDescription GetDescription () {
            return Description;
        }
    }
}
