/*
 * Tests WrapTextFormater against a glyph map that has 20 px lines and no glyphs. Three lines are
 * laid out in a box 50 px high. Only the lines that fit are kept, because 2 × 20 = 40 fits within
 * 50 and 3 × 20 = 60 does not. The height of the kept text is 40.
 */
using Pulse;
using Pulse.Graphics;
using Pulse.Text;
using Xunit;

namespace Solrivex.Tests.Engine
{
    public class TextLayoutTests
    {
        /// <summary>A font of 20 px lines that has no glyphs: each character takes an empty slot.</summary>
        private sealed class NoGlyphs : AbstractGlyphMap
        {
            /// <summary>
            /// Returns an array of nulls, one slot for each character of the text.
            /// </summary>
            public override Glyph[] WarmUp(string text) => new Glyph[text.Length];
            public override Texture2D Texture => null;
            public override int LineHeight => 20;
            public override int BaseOffset => 0;
            public override int GetKerningValue(int first, int second) => 0;
            public override bool ContainsGlyphs(string text) => false;
            public override Glyph this[char index] => null;
        }

        [Fact]
        public void TextCutAtTheBoundsHeightIsAsHighAsTheLinesItKeeps()
        {
            var context = new GlyphMapRenderContext { GlyphMap = new NoGlyphs() };
            // The tokenizer splits the text into three lines at the "\r\n" breaks.
            var tokens = new StringTokenizer().Tokenize("Big\r\nwin\r\nnow");

            var text = new WrapTextFormater().FormatLines(tokens, context, new Size(300, 50), true, 0);

            Assert.Equal(2, text.Lines.Length);
            Assert.Equal(40, text.Bounds.Height);
        }
    }
}
