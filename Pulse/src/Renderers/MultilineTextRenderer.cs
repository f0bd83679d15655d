/*
 * Wraps a text block and a text renderer that share one glyph map context to draw word-wrapped
 * text. Every property forwards to one of the three: layout settings go to the TextBlock,
 * placement and stretch settings to the TextRenderer, and font settings to the context. Each Draw
 * and GetRealSize call asks the block for fresh render parameters using the renderer's current
 * stretch mode and direction.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Text;
namespace Pulse.Renderers
{
    public class MultilineTextRenderer
    {
        private readonly TextRenderer _textRenderer;
        private readonly GlyphMapRenderContext _glyphMapContext;
        private readonly TextBlock _textBlock;

        /// <summary>
        /// The context is stored as given and also handed to the TextBlock, so settings changed
        /// through this class reach the block's layout too.
        /// </summary>
        public MultilineTextRenderer(GlyphMapRenderContext context)
        {
            _glyphMapContext = context;
            _textRenderer = new TextRenderer();
            _textBlock = new TextBlock(new WrapTextFormater(), new StringTokenizer(), _glyphMapContext);
        }

        /// <summary>
        /// Getters read the context's backing fields directly while setters go through its
        /// properties, so any extra work those setters do runs only on writes.
        /// </summary>
        public bool UseKerning
        {
            get => _glyphMapContext._useKerning;
            set => _glyphMapContext.UseKerning = value;
        }

        public bool UseAdvance
        {
            get => _glyphMapContext._useAdvance;
            set => _glyphMapContext.UseAdvance = value;
        }

        /// <summary>
        /// Clipping is split: horizontal clipping belongs to the renderer, vertical clipping to the
        /// text block.
        /// </summary>
        public bool HorizontalClip
        {
            get => _textRenderer.Clip;
            set => _textRenderer.Clip = value;
        }

        public bool VerticalClip
        {
            get => _textBlock._verticalClip;
            set => _textBlock.VerticalClip = value;
        }

        public Direction Direction
        {
            get => _textRenderer.Direction;
            set => _textRenderer.Direction = value;
        }

        public StretchMode StretchMode
        {
            get => _textRenderer.StretchMode;
            set => _textRenderer.StretchMode = value;
        }

        public StretchDirection StretchDirection
        {
            get => _textRenderer.StretchDirection;
            set => _textRenderer.StretchDirection = value;
        }

        public VAlignment VerticalAlignment
        {
            get => _textRenderer.VerticalAlignment;
            set => _textRenderer.VerticalAlignment = value;
        }

        public HAlignment HorizontalAlignment
        {
            get => _textRenderer.HorizontalAlignment;
            set => _textRenderer.HorizontalAlignment = value;
        }

        public AbstractGlyphMap GlyphMap
        {
            get => _glyphMapContext._glyphMap;
            set => _glyphMapContext.GlyphMap = value;
        }

        public int LetterSpacing
        {
            get => _glyphMapContext._letterSpacing;
            set => _glyphMapContext.LetterSpacing = value;
        }

        public int LineSpacing
        {
            get => _glyphMapContext._lineSpacing;
            set => _glyphMapContext.LineSpacing = value;
        }

        public bool VerticalJustify
        {
            get => _textBlock._verticalJustify;
            set => _textBlock.VerticalJustify = value;
        }

        public string Text
        {
            get => _textBlock._text;
            set => _textBlock.Text = value;
        }

        /// <summary>
        /// TextBounds is the area given to the text block, separate from the renderer's Size below.
        /// </summary>
        public Size TextBounds
        {
            get => _textBlock.Bounds;
            set => _textBlock.Bounds = value;
        }

        public Size Size
        {
            get => _textRenderer.Size;
            set => _textRenderer.Size = value;
        }

        public TextFormattingMode FormattingMode
        {
            get => _textBlock.FormattingMode;
            set => _textBlock.FormattingMode = value;
        }

        /// <summary>
        /// Builds the same render parameters Draw uses and returns their bounds, so the result
        /// reflects the current text, bounds and stretch settings without drawing anything.
        /// </summary>
        public Size GetRealSize()
        {
            return _textBlock.GetRenderParameters(StretchMode, StretchDirection).Bounds;
        }

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color,
          IQuadBatcher batcher)
        {
            _textRenderer.Draw(_textBlock.GetRenderParameters(StretchMode, StretchDirection), position,
              origin, transform, color, batcher);
        }
    }
}
