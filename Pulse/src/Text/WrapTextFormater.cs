using System.Collections.Generic;

namespace Pulse.Text
{
    /// <summary>
    /// A text formater that wraps lines whenever the acculmated width surpasses
    /// the limit of the given bounds.
    /// </summary>
    public class WrapTextFormater : ITextFormater
    {
        /// <summary>
        /// Wraps all given lines of text and splits them into lines given their
        /// word and character information.
        /// </summary>
        /// <returns>An object containing metrics for all lines in the text block.</returns>
        public TextBlockRenderParameters FormatLines (IList<string> tokens, GlyphMapRenderContext context, Size bounds, bool verticalClip, int overrideBoundsWidth)
        {
            // This is a greedy wrap. Each line takes the next token regardless of its width, then
            // adds following tokens while the running width stays within the limit.
            TextBlockRenderParameters textRenderParams;
            var lineRenderParams = new List<TextLineRenderParameters> ();
            var lines = new List<TextLineRenderParameters> ();

            textRenderParams = new TextBlockRenderParameters ();

            // Without a glyph map, the result has no lines and zero bounds.
            if (context._glyphMap != null)
            {
                // The reported width is never less than the bounds width, and it grows when a kept
                // line is wider.
                var maxLineWidth = bounds.Width;
                var lineHeight = context._glyphMap.LineHeight;
                var textHeight = 0;

                for (var i = 0; i < tokens.Count;)
                {
                    lineRenderParams.Clear ();
                    var token = tokens [i];
                    var renderParams = context.GetRenderParameters (token);
                    var lineBreak = token.Equals ("\r\n");

                    // The first token is always placed, even when it is wider than the limit, so
                    // an oversized word cannot stall the loop. A leading "\r\n" is consumed and
                    // ends an empty line.
                    if (!lineBreak)
                        lineRenderParams.Add (renderParams);

                    var lineWidth = lineBreak ? 0 : renderParams.Bounds.Width;
                    i++;

                    while (!lineBreak && i < tokens.Count)
                    {
                        // Only an exact "\r\n" token forces a break. It is consumed and never
                        // drawn, while a lone "\n" is measured like any other token.
                        if (tokens[i].Equals("\r\n"))
                        {
                            i++;
                            break;
                        }

                        token = tokens [i];

                        renderParams = context.GetRenderParameters (token);

                        lineWidth += renderParams.Bounds.Width;

                        // A nonzero overrideBoundsWidth replaces the bounds width for this test
                        // only. Vertical clipping still uses the bounds height.
                        if (lineWidth <= (overrideBoundsWidth == 0 ? bounds.Width : overrideBoundsWidth))
                        {
                            lineRenderParams.Add (renderParams);
                            i++;
                        }
                        else
                        {
                            // Exact " " tokens and empty tokens at the break are skipped, so the
                            // next line does not start with them, and so is one "\r\n" after
                            // them, which would otherwise add an empty line. Other whitespace
                            // tokens are kept.
                            while (i < tokens.Count && (tokens [i] == " " || tokens [i] == ""))
                                i++;

                            if (i < tokens.Count && tokens [i].Equals ("\r\n"))
                                i++;
                            
                            break;
                        }
                    }

                    textHeight += lineHeight;

                    if (textHeight <= bounds.Height || !verticalClip)
                    {
                        var glyphCount = 0;
                        var lineWidth2 = 0;

                        for (var j = 0; j < lineRenderParams.Count; j++)
                        {
                            renderParams = lineRenderParams [j];
                            glyphCount += renderParams.Glyphs.Length;
                            lineWidth2 += renderParams.Bounds.Width;
                        }

                        var glyphArray = new GlyphRenderParameters [glyphCount];

                        for (int j = 0, c = 0; j < lineRenderParams.Count; j++)
                        {
                            renderParams = lineRenderParams [j];

                            for (var k = 0; k < renderParams.Glyphs.Length; k++)
                            {
                                glyphArray [c++] = renderParams.Glyphs [k];
                            }
                        }

                        var line = new TextLineRenderParameters {
                            Glyphs = glyphArray,
                            Bounds = new Size (lineWidth2, lineHeight),
                            Texture = context.GlyphMap.Texture,
                            LineAdvance = (context._lineSpacing + lineHeight)
                        };

                        lines.Add (line);

                        textHeight += context._lineSpacing;
                        
                        if (maxLineWidth < lineWidth2)
                            maxLineWidth = lineWidth2;
                    }
                    else
                    {
                        // The first line that does not fit ends formatting, and the remaining
                        // tokens are dropped.
                        textHeight -= lineHeight;
                        break;
                    }
                }

                // The height includes the line spacing added after every kept line, the last one
                // included.
                textRenderParams.Bounds = new Size (maxLineWidth, textHeight);
            }

            textRenderParams.Lines = lines.ToArray ();

            return textRenderParams;
        }
    }
}
