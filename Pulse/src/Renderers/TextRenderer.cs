/*
 * Both Draw overloads and CalcGlyphRectangles first call PrepareLayout, which folds the stretch
 * scale into the transform and the alignment into the origin, so everything after it works in
 * unscaled text units from (0, 0). DrawLine then walks each line's glyphs twice: once to count the
 * visible ones and size the batch, and once to add exactly those glyphs. Both passes therefore
 * need the same pen advance and the same IsVisible test. CalcGlyphRectangles repeats the placement
 * math without drawing, so its rectangles follow the same layout as Draw.
 */
using System;
using Pulse.Graphics.Batching;
using Pulse.Text;

namespace Pulse.Renderers
{
    /// <summary>
    /// Draws laid-out text (one line or a block of lines) inside Size. The text is scaled by
    /// StretchMode and StretchDirection, placed by the alignments, and each line of a block is
    /// aligned within the block's width. With Clip set, glyphs that do not lie wholly inside
    /// Size horizontally are left out. RightToLeft places the first glyph at the right end of
    /// its line.
    /// </summary>
    public class TextRenderer
    {
        public bool Clip;
        public Direction Direction;
        public StretchMode StretchMode;
        public StretchDirection StretchDirection;
        public VAlignment VerticalAlignment;
        public HAlignment HorizontalAlignment;
        /// <summary>
        /// The box the text is fitted into; a zero or negative dimension turns off stretching, and
        /// a zero or negative width also turns off clipping.
        /// </summary>
        public Size Size;

        public void Draw(TextLineRenderParameters renderParameters, Vector2D position, Vector2D origin, Matrix2D transform, Color color,
            IQuadBatcher batcher)
        {
            float textLeft, clipWidth;
            PrepareLayout(renderParameters.Bounds, ref origin, ref transform, out textLeft, out clipWidth);
            // The block width passed is the line's own width, so LineOffset gives 0 and the line
            // is placed only by PrepareLayout's alignment.
            DrawLine(renderParameters, renderParameters.Bounds.Width, 0f, position, origin, transform, color, textLeft, clipWidth, batcher);
        }

        public void Draw(TextBlockRenderParameters renderParameters, Vector2D position, Vector2D origin, Matrix2D transform, Color color,
            IQuadBatcher batcher)
        {
            // A block with no lines draws nothing.
            if (renderParameters.Lines == null)
                return;

            float textLeft, clipWidth;
            PrepareLayout(renderParameters.Bounds, ref origin, ref transform, out textLeft, out clipWidth);

            float y = 0f;
            for (int i = 0; i < renderParameters.Lines.Length; i++)
            {
                var line = renderParameters.Lines[i];
                DrawLine(line, renderParameters.Bounds.Width, y, position, origin, transform, color, textLeft, clipWidth, batcher);
                // Lines stack downward; with LineAdvance 20 and VerticalJustify 4, lines start at
                // y 0, 24 and 48.
                y += line.LineAdvance + renderParameters.VerticalJustify;
            }
        }

        /// <summary>
        /// Screen rectangle of each character cell of the line (its advance wide and one line
        /// high), in the order of renderParameters.Glyphs, placed as Draw would place them.
        /// </summary>
        public Rectangle[] CalcGlyphRectangles(TextLineRenderParameters renderParameters, Vector2D position, Vector2D origin, Matrix2D transform)
        {
            // Null glyphs give an empty result rather than an exception.
            var glyphs = renderParameters.Glyphs ?? new GlyphRenderParameters[0];
            var result = new Rectangle[glyphs.Length];

            float textLeft, clipWidth;
            PrepareLayout(renderParameters.Bounds, ref origin, ref transform, out textLeft, out clipWidth);
            // Line and block widths are equal here, so the offset is 0 for every alignment, as in
            // the single-line Draw.
            float lineX = LineOffset(renderParameters.Bounds.Width, renderParameters.Bounds.Width);

            int pen = 0;
            for (int i = 0; i < glyphs.Length; i++)
            {
                int advance = glyphs[i].Advance;
                float left = lineX + GlyphX(pen, advance, renderParameters.Bounds.Width) - origin.X;
                float top = -origin.Y;
                float right = left + advance;
                // Each cell spans the full line height, not the glyph's own height.
                float bottom = top + renderParameters.Bounds.Height;
                pen += advance;

                // The bounds start inverted so the first corner sets all four values.
                float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
                Corner(transform, left, top, ref minX, ref minY, ref maxX, ref maxY);
                Corner(transform, right, top, ref minX, ref minY, ref maxX, ref maxY);
                Corner(transform, left, bottom, ref minX, ref minY, ref maxX, ref maxY);
                Corner(transform, right, bottom, ref minX, ref minY, ref maxX, ref maxY);

                // Floor of the minimum and ceiling of the maximum make the integer rectangle cover
                // the fractional box; a box from 1.2 to 3.5 gives X 1 and Width 3.
                int x = (int)Math.Floor(position.X + minX);
                int y = (int)Math.Floor(position.Y + minY);
                result[i] = new Rectangle(x, y, (int)Math.Ceiling(position.X + maxX) - x, (int)Math.Ceiling(position.Y + maxY) - y);
            }

            return result;
        }

        /// <summary>
        /// Applies the transform without translation and widens the running bounds to include the
        /// transformed corner.
        /// </summary>
        private static void Corner(Matrix2D transform, float x, float y, ref float minX, ref float minY, ref float maxX, ref float maxY)
        {
            float tx = transform.A * x + transform.B * y;
            float ty = transform.C * x + transform.D * y;
            if (tx < minX) minX = tx;
            if (tx > maxX) maxX = tx;
            if (ty < minY) minY = ty;
            if (ty > maxY) maxY = ty;
        }

        /// <summary>
        /// Folds the stretch scale into the transform and the alignment into the origin, so the
        /// text can then be laid out in its own units from (0, 0). textLeft is where the text
        /// starts inside Size and clipWidth the width of Size, both in those units.
        /// </summary>
        private void PrepareLayout(Size bounds, ref Vector2D origin, ref Matrix2D transform, out float textLeft, out float clipWidth)
        {
            float xs = 1f, ys = 1f;
            if (bounds.Width > 0 && bounds.Height > 0 && Size.Width > 0 && Size.Height > 0)
            {
                switch (StretchMode)
                {
                    case StretchMode.Fit:
                        // Fit keeps the aspect ratio: Size 100x50 and bounds 200x50 give min(0.5,
                        // 1) = 0.5 on both axes.
                        xs = Math.Min((float)Size.Width / bounds.Width, (float)Size.Height / bounds.Height);
                        ys = xs;
                        break;
                    case StretchMode.Fill:
                        xs = (float)Size.Width / bounds.Width;
                        ys = (float)Size.Height / bounds.Height;
                        break;
                }

                switch (StretchDirection)
                {
                    // DownOnly only lets text shrink, UpOnly only lets it grow; other StretchMode
                    // values leave both scales at 1.
                    case StretchDirection.DownOnly:
                        if (xs > 1f) xs = 1f;
                        if (ys > 1f) ys = 1f;
                        break;
                    case StretchDirection.UpOnly:
                        if (xs < 1f) xs = 1f;
                        if (ys < 1f) ys = 1f;
                        break;
                }
            }

            // The space left after scaling; bounds 60 wide at scale 1 in a Size 100 wide leave 40,
            // and Center then shifts the text by 20.
            float freeX = Size.Width - bounds.Width * xs;
            float freeY = Size.Height - bounds.Height * ys;
            float alignX = 0f;
            switch (HorizontalAlignment)
            {
                case HAlignment.Center:
                    alignX = freeX / 2f;
                    break;
                case HAlignment.Right:
                    alignX = freeX;
                    break;
            }
            // Lowering the origin moves the text right or down, because positions are measured
            // from the origin.
            origin.X -= alignX;
            switch (VerticalAlignment)
            {
                case VAlignment.Center:
                    origin.Y -= freeY / 2f;
                    break;
                case VAlignment.Bottom:
                    origin.Y -= freeY;
                    break;
            }

            // The origin is applied before the transform's scale, so it is divided here; an offset
            // of 20 at scale 0.5 becomes 40 text units, which scale back to 20 pixels.
            origin.X /= xs;
            origin.Y /= ys;
            if (xs != 1f || ys != 1f)
                Matrix2D.Scale(ref transform, xs, ys);

            // textLeft and clipWidth are converted to text units so IsVisible can compare them
            // with unscaled glyph positions.
            textLeft = alignX / xs;
            clipWidth = Size.Width / xs;
        }

        /// <summary>
        /// Where a line starts within a block blockWidth wide, following the horizontal alignment.
        /// </summary>
        private float LineOffset(int lineWidth, int blockWidth)
        {
            switch (HorizontalAlignment)
            {
                case HAlignment.Center:
                    return (blockWidth - lineWidth) / 2f;
                case HAlignment.Right:
                    return blockWidth - lineWidth;
            }
            return 0f;
        }

        private float GlyphX(int pen, int advance, int lineWidth)
        {
            // Right-to-left mirrors the pen within the line: with width 30 and advances of 10,
            // glyphs land at 20, 10 and 0.
            return Direction == Direction.RightToLeft ? lineWidth - pen - advance : pen;
        }

        private void DrawLine(TextLineRenderParameters line, int blockWidth, float y, Vector2D position, Vector2D origin,
            Matrix2D transform, Color color, float textLeft, float clipWidth, IQuadBatcher batcher)
        {
            var glyphs = line.Glyphs;
            // A line without glyphs or without a texture draws nothing.
            if (glyphs == null || glyphs.Length == 0 || line.Texture == null)
                return;

            float lineX = LineOffset(line.Bounds.Width, blockWidth);

            int count = 0;
            int pen = 0;
            for (int i = 0; i < glyphs.Length; i++)
            {
                // First pass only counts visible glyphs; invisible ones still move the pen.
                if (IsVisible(glyphs[i], textLeft + lineX + GlyphX(pen, glyphs[i].Advance, line.Bounds.Width), clipWidth))
                    count++;
                pen += glyphs[i].Advance;
            }

            // No glyph passed the test, so no batch is prepared.
            if (count == 0)
                return;

            // The count must equal the number of AddGlyph calls in the loop below.
            batcher.PrepareBatch(line.Texture, count);

            pen = 0;
            for (int i = 0; i < glyphs.Length; i++)
            {
                var glyph = glyphs[i];
                float x = lineX + GlyphX(pen, glyph.Advance, line.Bounds.Width);
                if (IsVisible(glyph, textLeft + x, clipWidth))
                {
                    // Shifting the origin by the glyph's position places it at (x, y) in text
                    // space before the transform is applied.
                    Vector2D glyphOrigin = new Vector2D(origin.X - x, origin.Y - y);
                    GlyphHelper.AddGlyph(glyph.Glyph, position, glyphOrigin, transform, color, batcher);
                }
                pen += glyph.Advance;
            }
        }

        /// <summary>
        /// boxX is the glyph's pen position measured from the left edge of Size.
        /// </summary>
        private bool IsVisible(GlyphRenderParameters glyph, float boxX, float clipWidth)
        {
            // A glyph with no image is never drawn, though its advance still counts.
            if (glyph.Glyph == null)
                return false;
            // Without clipping, or with no width to clip against, every glyph with an image is
            // kept.
            if (!Clip || Size.Width <= 0)
                return true;
            float left = boxX + glyph.Glyph.Offset.X;
            // Only glyphs lying wholly inside the box are kept; with clipWidth 100, a glyph
            // starting at 95 and 10 wide is dropped.
            return left >= 0f && left + glyph.Glyph.SourceWidth <= clipWidth;
        }
    }
}
