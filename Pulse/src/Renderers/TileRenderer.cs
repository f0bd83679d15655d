using System;
using Pulse.Graphics;
using Pulse.Graphics.Batching;

namespace Pulse.Renderers
{
    /// <summary>
    /// Repeats the current sprite frame over Size, starting Offset into the pattern, so moving
    /// Offset scrolls the tiling. Tiles at the edges are cut to Size.
    /// </summary>
    public class TileRenderer : AbstractSpriteRenderer
    {
        public Vector2D Offset;

        public override void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            if (SpriteFrameSheet == null || Size.Width <= 0 || Size.Height <= 0)
                return;

            SpriteFrame frame = SpriteFrameSheet.FrameArray[Frame];
            if (frame.Width <= 0 || frame.Height <= 0)
                return;

            // The first column and row start at or left/above 0, shifted by the offset wrapped to
            // one tile.
            float startX = -Wrap(Offset.X, frame.Width);
            float startY = -Wrap(Offset.Y, frame.Height);

            int count = 0;
            for (float y = startY; y < Size.Height; y += frame.Height)
                for (float x = startX; x < Size.Width; x += frame.Width)
                    if (AddTile(frame, x, y, position, origin, transform, color, null))
                        count++;

            if (count == 0)
                return;

            batcher.PrepareBatch(frame.Texture, count);
            for (float y = startY; y < Size.Height; y += frame.Height)
                for (float x = startX; x < Size.Width; x += frame.Width)
                    AddTile(frame, x, y, position, origin, transform, color, batcher);
        }

        private static float Wrap(float value, int period)
        {
            float result = value % period;
            return result < 0 ? result + period : result;
        }

        /// <summary>
        /// Adds the part of the tile whose cell starts at (x, y) that lies inside Size; with no
        /// batcher it only tells whether any part does.
        /// </summary>
        private bool AddTile(SpriteFrame frame, float x, float y, Vector2D position, Vector2D origin, Matrix2D transform,
            Color color, IQuadBatcher batcher)
        {
            // The frame's pixels sit at its trim offset inside the cell.
            float left = x + frame.Offset.X;
            float top = y + frame.Offset.Y;
            float right = left + frame.SourceWidth;
            float bottom = top + frame.SourceHeight;

            float clipLeft = Math.Max(left, 0f);
            float clipTop = Math.Max(top, 0f);
            float clipRight = Math.Min(right, Size.Width);
            float clipBottom = Math.Min(bottom, Size.Height);
            if (clipRight <= clipLeft || clipBottom <= clipTop)
                return false;

            if (batcher != null)
            {
                float du = (frame.U2 - frame.U1) / frame.SourceWidth;
                float dv = (frame.V2 - frame.V1) / frame.SourceHeight;
                float u1 = frame.U1 + (clipLeft - left) * du;
                float u2 = frame.U1 + (clipRight - left) * du;
                float v1 = frame.V1 + (clipTop - top) * dv;
                float v2 = frame.V1 + (clipBottom - top) * dv;

                QuadHelper.AddQuad(new RectangleF(position.X, position.Y, clipRight - clipLeft, clipBottom - clipTop),
                    u1, v1, u2, v2, new Vector2D(origin.X - clipLeft, origin.Y - clipTop), transform, color, batcher);
            }
            return true;
        }
    }
}
