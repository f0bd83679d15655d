/*
 * Draws a single sprite frame inside a layout box of Size. The stretch mode decides whether the
 * frame keeps its pixel size, is scaled uniformly to fit, or is scaled per axis to fill. The
 * alignments then shift the origin so the frame sits left, centre or right and top, centre or
 * bottom in the box. Any scaling is folded into the transform, with the origin divided back so its
 * offset survives the scale. After the sprite is queued, two debug-only checks may draw tinted
 * overlays over the whole box: one for sprites drawn invisibly several times in a row, and one for
 * sprites with a non-identity transform.
 */
using Pulse.Dev;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Utils;

namespace Pulse.Renderers
{
    /// <summary>
    /// Draws one sprite frame aligned within Size, either unscaled or stretched by Fit or Fill.
    /// </summary>
    public class SpriteRenderer : AbstractSpriteRenderer
    {
        #region Public

        /// <summary>
        /// Draw handles None, Fit and Fill. Any other value leaves origin and transform as passed
        /// in.
        /// </summary>
        public StretchMode StretchMode;
        /// <summary>
        /// Used only by Fit and Fill. DownOnly caps the scale at 1, UpOnly raises it to at least 1,
        /// and any other value keeps the computed scale.
        /// </summary>
        public StretchDirection StretchDirection;

        #endregion
       
        #region Public Methods

        public override void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            if (SpriteFrameSheet != null)
            {
                // Frame must be a valid index into FrameArray.
                SpriteFrame frame = SpriteFrameSheet.FrameArray[Frame];

                switch (StretchMode)
                {
                    case StretchMode.None:
                        // Top and Left need no shift because the frame's corner already sits at
                        // the box's corner. A frame larger than Size gives a negative shift: Size
                        // 50 and frame 70 give (−20) >> 1 = −10, so a centred frame overflows by
                        // 10 on each side.
                        switch (VerticalAlignment)
                        {
                            case VAlignment.Center:
                                // With no stretch, alignment only moves the origin by the free
                                // space, halved when centred. Example: Size 100 and frame 60 give
                                // 20.
                                origin.Y -= (Size.Height - frame.Height) >> 1;
                                break;

                            case VAlignment.Bottom:
                                // Bottom moves the frame by all of the free space, so Size 100 and
                                // frame 60 give 40.
                                origin.Y -= Size.Height - frame.Height;
                                break;
                        }
                        switch (HorizontalAlignment)
                        {
                            case HAlignment.Center:
                                origin.X -= (Size.Width - frame.Width) >> 1;
                                break;

                            case HAlignment.Right:
                                origin.X -= Size.Width - frame.Width;
                                break;

                        }
                        break;

                    case StretchMode.Fit:
                        float sx = Size.Width * frame.InverseWidth;
                        float sy = Size.Height * frame.InverseHeight;
                        // Fit takes the smaller scale so the whole frame stays inside Size.
                        float s = sx < sy ? sx : sy;
                        // Example: sx 2 and sy 1 give s 1, so a frame that already matches the box
                        // height keeps its size and is only aligned horizontally.
                        switch (StretchDirection) 
                        { 
                            case StretchDirection.DownOnly:
                                if (s > 1.0f) s = 1.0f;
                                break;

                            case StretchDirection.UpOnly:
                                if (s < 1.0f) s = 1.0f;
                                break;
                        }
                        switch (HorizontalAlignment)
                        {
                            case HAlignment.Center:
                                // Alignment uses the scaled size truncated to whole pixels. A
                                // frame of 100 at s 1.5 becomes 150, so centring it in a box of
                                // 200 shifts it by 25.
                                origin.X -= (Size.Width - (int)(frame.Width * s)) >> 1;
                                break;

                            case HAlignment.Right:
                                origin.X -= Size.Width - (int)(frame.Width * s);
                                break;
                        }
                        switch (VerticalAlignment)
                        {
                            case VAlignment.Center:
                                origin.Y -= (Size.Height - (int)(frame.Height * s)) >> 1;
                                break;

                            case VAlignment.Bottom:
                                origin.Y -= Size.Height - (int)(frame.Height * s);
                                break;
                        }
                        // The scale is applied to the transform and so also affects the origin.
                        // Dividing the origin by the scale first keeps its offset in screen units.
                        float iscl = 1.0f / s;
                        // Example: origin.X −25 with s 2 becomes −12.5, which the scaled transform
                        // turns back into −25.
                        origin.X *= iscl;
                        origin.Y *= iscl;
                        // The scaling goes into the local transform, which is also handed to the
                        // debug checks. Any Fit scale other than 1 therefore makes CheckTransform
                        // treat the sprite as transformed.
                        Matrix2D.Scale(ref transform, s, s);
                        break;

                    case StretchMode.Fill:
                        // Unlike Fit, xs and ys are kept apart, so the frame's aspect ratio may
                        // change to match Size on both axes.
                        float xs = Size.Width * frame.InverseWidth;
                        float ys = Size.Height * frame.InverseHeight;
                        // Each axis is clamped on its own. DownOnly with xs 2 and ys 0.5 keeps 1
                        // and 0.5.
                        switch (StretchDirection)
                        {
                            case StretchDirection.DownOnly:
                                if (xs > 1.0f) xs = 1.0f;
                                if (ys > 1.0f) ys = 1.0f;
                                break;

                            case StretchDirection.UpOnly:
                                if (xs < 1.0f) xs = 1.0f;
                                if (ys < 1.0f) ys = 1.0f;
                                break;
                        }
                        switch (HorizontalAlignment)
                        {
                            case HAlignment.Center:
                                origin.X -= (Size.Width - (int)(frame.Width * xs)) >> 1;
                                break;

                            case HAlignment.Right:
                                origin.X -= Size.Width - (int)(frame.Width * xs);
                                break;
                        }
                        switch (VerticalAlignment)
                        {
                            case VAlignment.Center:
                                origin.Y -= (Size.Height - (int)(frame.Height * ys)) >> 1;
                                break;

                            case VAlignment.Bottom:
                                origin.Y -= Size.Height - (int)(frame.Height * ys);
                                break;
                        }
                        // Fill scales each axis on its own, so the origin is divided by each
                        // axis's scale.
                        origin.X /= xs;
                        origin.Y /= ys;
                        Matrix2D.Scale(ref transform, xs, ys);
                        break;
                }

                // One quad is reserved on the frame's Texture, and AddSprite writes it with the
                // adjusted origin and transform.
                batcher.PrepareBatch(frame.Texture, 1);
                SpriteFrameHelper.AddSprite(frame, position, origin, transform, color, batcher);

                // Both checks run after the sprite, so their overlays land on top of it. Each
                // check reserves its own one-quad batch.
                CheckTransparency(position, origin, transform, Size, batcher, color);
                CheckTransform(position, origin, transform, Size, batcher);
            }
        }

        #endregion

        #region Debug

        /// <summary>
        /// Calls to this method are removed from builds without DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void CheckTransparency(Vector2D position, Vector2D origin, Matrix2D transform, Size bounds, IQuadBatcher batcher, Color color)
        {
            // The counter is looked up by this renderer instance, so each sprite counts its own
            // run of zero-alpha draws.
            Container<int> cont = PerformanceCollector.TransparentSpriteDrawCount.GetOrCreateValue(this);
            if (color.A == 0)
            {
                cont.Data++;
                // The marker is drawn only after more than five draws in a row at zero alpha, so a
                // short fade doesn't trigger it.
                if (cont.Data > 5)
                {
                    // A 1x1 premultiplied, low-alpha texture is fetched from its description and
                    // stretched over the box.
                    TextureManager textureManager = batcher.GetRenderSupport().TextureManager;
                    Texture2D texture = textureManager.GetResource(new TextureDescription()
                    {
                        Color = new Color(128, 128, 255, 16),
                        Size = new Size(1, 1),
                        Premultiplied = true,
                    });
                    
                    // dest covers the whole layout box (bounds), not the frame. It uses the
                    // sprite's origin and transform, so the marker covers the same area the sprite
                    // was laid out in.
                    RectangleF dest = new RectangleF(position.X, position.Y, bounds.Width, bounds.Height);
                    batcher.PrepareBatch(texture, 1);
                    TextureHelper.AddTexture(texture, dest, Rectangle.Empty, origin, transform, Color.White, batcher);
                }
            }
            else
            {
                // Any visible draw resets the run.
                cont.Data = 0;
            }
        }

        /// <summary>
        /// When DebugOptions.MarkTransformedSprites is on, this tints the box of any sprite drawn
        /// with a non-identity transform. Like CheckTransparency, calls to it are removed from
        /// builds without DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private static void CheckTransform(Vector2D position, Vector2D origin, Matrix2D transform, Size bounds, IQuadBatcher batcher)
        {
            if (DebugOptions.MarkTransformedSprites)
            {
                // The comparison is exact, so any rotation, or any Fit or Fill scale other than 1,
                // gets the sprite marked.
                if (!transform.Equals(Matrix2D.Identity))
                {
                    TextureManager textureManager = batcher.GetRenderSupport().TextureManager;
                    Texture2D texture = textureManager.GetResource(new TextureDescription()
                    {
                        Color = new Color(255, 0 , 255, 16),
                        Size = new Size(1, 1),
                        Premultiplied = true,
                    });

                    RectangleF dest = new RectangleF(position.X, position.Y, bounds.Width, bounds.Height);
                    batcher.PrepareBatch(texture, 1);
                    TextureHelper.AddTexture(texture, dest, Rectangle.Empty, origin, transform, Color.White, batcher);
                }
            }
        }

        #endregion
    }
}
