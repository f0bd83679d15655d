/*
 * Draws one line of text. A glyph map context holds the font settings, a TextLine built on that
 * same context holds the stored text, and a TextRenderer holds the layout settings and does the
 * drawing. Properties forward to one of these three. Each draw either computes render parameters
 * from the stored text or a given string, or takes them ready-made from the caller.
 */
using Pulse.Graphics.Batching;
using Pulse.Scene;
using Pulse.Text;

namespace Pulse.Renderers
{
    public class TextLineRenderer
    {
        #region Private

        private readonly TextLine _textLine;
        private readonly TextRenderer _textRenderer;
        private readonly GlyphMapRenderContext _glyphMapContext;

        #endregion

        #region Constructor

        /// <summary>
        /// The context passed in is kept, and the TextLine is built on this same object.
        /// </summary>
        public TextLineRenderer(GlyphMapRenderContext context)
        {
            _glyphMapContext = context;
            _textLine = new TextLine(_glyphMapContext);
            _textRenderer = new TextRenderer();
        }

        #endregion

        #region Properties

        public bool UseKerning
        {
            // Getters read the context's fields directly, while setters go through its properties.
            get { return _glyphMapContext._useKerning; }
            set { _glyphMapContext.UseKerning = value; }
        }

        public bool UseAdvance
        {
            get { return _glyphMapContext._useAdvance; }
            set { _glyphMapContext.UseAdvance = value; }
        }

        public bool Clip
        {
            get { return _textRenderer.Clip; }
            set { _textRenderer.Clip = value; }
        }

        public Direction Direction
        {
            get { return _textRenderer.Direction; }
            set { _textRenderer.Direction = value; }
        }

        public StretchMode StretchMode
        {
            get { return _textRenderer.StretchMode; }
            set { _textRenderer.StretchMode = value; }
        }

        public StretchDirection StretchDirection
        {
            get { return _textRenderer.StretchDirection; }
            set { _textRenderer.StretchDirection = value; }
        }

        public VAlignment VerticalAlignment
        {
            get { return _textRenderer.VerticalAlignment; }
            set { _textRenderer.VerticalAlignment = value; }
        }

        public HAlignment HorizontalAlignment
        {
            get { return _textRenderer.HorizontalAlignment; }
            set { _textRenderer.HorizontalAlignment = value; }
        }


        public AbstractGlyphMap GlyphMap
        {
            get { return _glyphMapContext._glyphMap; }
            set { _glyphMapContext.GlyphMap = value; }
        }

        public int Spacing
        {
            get { return _glyphMapContext._letterSpacing; }
            set { _glyphMapContext.LetterSpacing = value; }
        }

        public string Text
        {
            get { return _textLine._text; }
            set { _textLine.Text = value; }
        }

        public Size Size
        {
            get { return _textRenderer.Size; }
            set { _textRenderer.Size = value; }
        }

        public Size TextBounds
        {
            // Recomputes the stored line's render parameters on every read.
            get { return _textLine.GetRenderParameters().Bounds; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lays out the given string through the context alone, ignoring the text stored in the
        /// TextLine.
        /// </summary>
        public void Draw(string text, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            _textRenderer.Draw(
                _glyphMapContext.GetRenderParameters(text),
                position, origin, transform, color, batcher
                );
        }

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            _textRenderer.Draw(GetRenderParameters(), position, origin, transform, color, batcher);
        }

        /// <summary>
        /// Draws with parameters the caller has already computed, such as ones kept from
        /// GetRenderParameters, without laying the text out again.
        /// </summary>
        public void Draw(TextLineRenderParameters renderParameters, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatcher batcher)
        {
            _textRenderer.Draw(renderParameters, position, origin, transform, color, batcher);
        }

        public TextLineRenderParameters GetRenderParameters()
        {
            return _textLine.GetRenderParameters();
        }

        public TextLineRenderParameters GetRenderParameters(string text)
        {
            return _glyphMapContext.GetRenderParameters(text);
        }

        /// <summary>
        /// Parameters are computed once and used both for the glyph rectangles and in the result,
        /// so the two describe the same layout. The rectangles come from the model's world
        /// position, origin and world transform.
        /// </summary>
        public TextLineGlyphPositioningParameters GetGlyphPositions(TransformModel transformModel)
        {
            TextLineRenderParameters renderParameters = GetRenderParameters();
            Rectangle[] rectangles = _textRenderer.CalcGlyphRectangles(renderParameters,
                transformModel.worldPosition, transformModel.origin, transformModel.worldTransform
                );

            return new TextLineGlyphPositioningParameters()
            {
                RenderParameters = renderParameters,
                GlyphRectangles = rectangles,
            };
        }

        #endregion
    }
}
