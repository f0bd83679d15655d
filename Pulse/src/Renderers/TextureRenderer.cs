using Pulse.Graphics;
using Pulse.Graphics.Batching;

namespace Pulse.Renderers
{
    /// <summary>
    /// Draws a texture, or the SourceFrame part of it, stretched into Size. SourceDimension is the
    /// logical size of the image the frame is cut from and SourceOffset where the frame sits in it
    /// (both default to the frame itself); stretching scales that logical image. An empty Size
    /// draws the image at its own size.
    /// </summary>
    public class TextureRenderer
    {
        public Texture2D Texture;
        public Rectangle SourceFrame;
        public Vector2D SourceOffset;
        public Size SourceDimension;
        public Size Size;
        public StretchMode StretchMode;
        public StretchDirection StretchDirection;

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            var texture = Texture;
            if (texture == null)
                return;

            Rectangle source = SourceFrame.Width > 0 && SourceFrame.Height > 0
                ? SourceFrame
                : new Rectangle(0, 0, texture.Width, texture.Height);
            Size dimension = SourceDimension.Width > 0 && SourceDimension.Height > 0
                ? SourceDimension
                : new Size(source.Width, source.Height);

            if (Size.Width > 0 && Size.Height > 0 && dimension.Width > 0 && dimension.Height > 0)
            {
                float xs = (float)Size.Width / dimension.Width;
                float ys = (float)Size.Height / dimension.Height;
                switch (StretchMode)
                {
                    case StretchMode.Fit:
                        // The smaller scale keeps the whole image inside Size.
                        xs = ys = xs < ys ? xs : ys;
                        break;
                    case StretchMode.Fill:
                        break;
                    default:
                        xs = ys = 1f;
                        break;
                }

                switch (StretchDirection)
                {
                    case StretchDirection.DownOnly:
                        if (xs > 1f) xs = 1f;
                        if (ys > 1f) ys = 1f;
                        break;
                    case StretchDirection.UpOnly:
                        if (xs < 1f) xs = 1f;
                        if (ys < 1f) ys = 1f;
                        break;
                }

                if (xs != 1f || ys != 1f)
                {
                    // The scale goes into the transform, so the origin is divided by it to keep
                    // the pivot where it was.
                    origin.X /= xs;
                    origin.Y /= ys;
                    Matrix2D.Scale(ref transform, xs, ys);
                }
            }

            origin.X -= SourceOffset.X;
            origin.Y -= SourceOffset.Y;

            batcher.PrepareBatch(texture, 1);
            TextureHelper.AddTexture(texture, new RectangleF(position.X, position.Y, source.Width, source.Height), source,
                origin, transform, color, batcher);
        }
    }
}
