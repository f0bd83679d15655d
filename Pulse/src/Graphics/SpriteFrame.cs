/*
 * Describes one sprite image inside a texture. The constructor keeps the source rectangle in
 * pixels along with the drawn size and offset. It also precomputes reciprocals of the size and the
 * normalized U1, V1, U2, V2 corners of the source rectangle.
 */
namespace Pulse.Graphics {
    public class SpriteFrame {
        public readonly Texture2D Texture;
        public readonly Point Offset;
        public readonly int Width;
        public readonly int Height;
        public readonly float InverseWidth;
        public readonly float InverseHeight;
        public readonly int SourceX;
        public readonly int SourceY;
        public readonly int SourceWidth;
        public readonly int SourceHeight;
        public readonly float U1;
        public readonly float V1;
        public readonly float U2;
        public readonly float V2;

        /// <summary>
        /// Frame covering the whole texture at zero offset, with a drawn size equal to the texture
        /// size.
        /// </summary>
        public static SpriteFrame Create(Texture2D texture) {
            return new SpriteFrame(
                texture,
                new Rectangle(0, 0, texture.Width, texture.Height),
                Point.Zero,
                new Size(texture.Width, texture.Height)
            );
        }

        public SpriteFrame(Texture2D texture, Rectangle sourceRect, Point offset, Size dimension) {
            Texture = texture;
            Offset = offset;
            Width = dimension.Width;
            Height = dimension.Height;
            // The reciprocals are floats, so a zero width or height gives infinity rather than an
            // exception.
            InverseWidth = 1f / Width;
            InverseHeight = 1f / Height;
            SourceWidth = sourceRect.Width;
            SourceHeight = sourceRect.Height;
            SourceX = sourceRect.X;
            SourceY = sourceRect.Y;
            // Example: SourceX 64 and SourceWidth 32 on a 256-pixel-wide texture give U1 0.25 and
            // U2 0.375.
            U1 = SourceX * texture.InverseWidth;
            V1 = SourceY * texture.InverseHeight;
            U2 = (SourceX + SourceWidth) * texture.InverseWidth;
            V2 = (SourceY + SourceHeight) * texture.InverseHeight;
        }

        public Rectangle SourceRectangle => new Rectangle(SourceX, SourceY, SourceWidth, SourceHeight);
    }
}
