/*
 * Draws a resizable nine-piece image. The current frame of the sprite sheet is read as a
 * NinePatchFrame, and the renderer's alignment may replace the caller's origin. The four border
 * sizes are then fitted into the target size, and nine textured quads are queued in one prepared
 * batch. Border pieces keep their size unless the space is too small; then they shrink in
 * proportion and the middle row or column collapses to zero.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;

namespace Pulse.Renderers
{
    public class NinePatchRenderer : AbstractSpriteRenderer
    {
        public override void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            if (SpriteFrameSheet != null)
            {
                // The cast throws if the frame at this index is not a NinePatchFrame.
                NinePatchFrame frame = (NinePatchFrame)SpriteFrameSheet.FrameArray[Frame];

                // Each alignment overrides only its own axis of the given origin, and None keeps
                // the caller's value. Center uses an integer shift, so a height of 101 gives 50.
                switch (VerticalAlignment)
                {
                    case VAlignment.None:
                        break;


                    case VAlignment.Top:
                        origin.Y = 0.0f;
                        break;


                    case VAlignment.Center:
                        origin.Y = Size.Height >> 1;
                        break;


                    case VAlignment.Bottom:
                        origin.Y = Size.Height;
                        break;
                }


                switch (HorizontalAlignment)
                {
                    case HAlignment.None:
                        break;


                    case HAlignment.Left:
                        origin.X = 0.0f;
                        break;


                    case HAlignment.Center:
                        origin.X = Size.Width >> 1;
                        break;


                    case HAlignment.Right:
                        origin.X = Size.Width;
                        break;
                }


                // This is the space left after removing the frame's Width minus SourceWidth. For
                // example, target 100, Width 40 and SourceWidth 32 give 92. Nothing is drawn when
                // no space remains.
                int co = this.Size.Width - (frame.Width - frame.SourceWidth);
                if (co <= 0)
                    return;
                int vo = this.Size.Height - (frame.Height - frame.SourceHeight);
                if (vo <= 0)
                    return;


                // The frame offset is applied after alignment, so it shifts the whole patch
                // relative to the aligned anchor.
                origin.X -= frame.Offset.X;
                origin.Y -= frame.Offset.Y;


                float lpw = frame.LeftPartWidth;
                float rpw = frame.RightPartWidth;
                float tph = frame.TopPartHeight;
                float bph = frame.BottomPartHeight;

                float mw = 0.0f;
                float mh = 0.0f;
                // When the borders do not fit, both shrink by the same ratio so they exactly fill
                // the space and the middle gets zero: borders 30 and 30 in a space of 40 scale by
                // 0.667 to 20 each. Otherwise the middle takes the rest, e.g. 100 - 60 = 40.
                if (lpw + rpw > co)
                {
                    float s = co / (float)(lpw + rpw);
                    lpw *= s;
                    rpw *= s;
                }
                else
                    mw = co - lpw - rpw;
                if (tph + bph > vo)
                {
                    float s = vo / (float)(tph + bph);
                    tph *= s;
                    bph *= s;
                }
                else
                    mh = vo - tph - bph;


                RectangleF dest = new RectangleF(position.X, position.Y, lpw, tph);
                Vector2D or = origin;
                // All nine pieces share one position and transform. Each piece is placed after the
                // ones before it by subtracting their widths and heights from the origin. The U
                // columns Nu1..Nu4 and V rows Nv1..Nv4 pick the matching part of the texture.
                batcher.PrepareBatch(SpriteFrameSheet.Texture, 9);
                QuadHelper.AddQuad(dest, frame.Nu1, frame.Nv1, frame.Nu2, frame.Nv2, or, transform, color, batcher);
                dest.Width = mw; or.X = origin.X - lpw; QuadHelper.AddQuad(dest, frame.Nu2, frame.Nv1, frame.Nu3, frame.Nv2, or, transform, color, batcher);
                dest.Width = rpw; or.X = origin.X - lpw - mw; QuadHelper.AddQuad(dest, frame.Nu3, frame.Nv1, frame.Nu4, frame.Nv2, or, transform, color, batcher);
                // The middle row reuses the left column's origin X and lowers the origin Y by the
                // top height. Its height is zero when the borders had to shrink.
                dest.Width = lpw; dest.Height = mh; or.X = origin.X; or.Y = origin.Y - tph; QuadHelper.AddQuad(dest, frame.Nu1, frame.Nv2, frame.Nu2, frame.Nv3, or, transform, color, batcher);
                dest.Width = mw; or.X = origin.X - lpw; QuadHelper.AddQuad(dest, frame.Nu2, frame.Nv2, frame.Nu3, frame.Nv3, or, transform, color, batcher);
                dest.Width = rpw; or.X = origin.X - lpw - mw; QuadHelper.AddQuad(dest, frame.Nu3, frame.Nv2, frame.Nu4, frame.Nv3, or, transform, color, batcher);
                dest.Width = lpw; dest.Height = bph; or.X = origin.X; or.Y = origin.Y - tph - mh; QuadHelper.AddQuad(dest, frame.Nu1, frame.Nv3, frame.Nu2, frame.Nv4, or, transform, color, batcher);
                dest.Width = mw;  or.X = origin.X - lpw; QuadHelper.AddQuad(dest, frame.Nu2, frame.Nv3, frame.Nu3, frame.Nv4, or, transform, color, batcher);
                dest.Width = rpw; or.X = origin.X - lpw - mw; QuadHelper.AddQuad(dest, frame.Nu3, frame.Nv3, frame.Nu4, frame.Nv4, or, transform, color, batcher);
            }
        }
    }
}
