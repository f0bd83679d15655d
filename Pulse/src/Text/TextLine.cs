namespace Pulse.Text
{
    /// <summary>
    /// A container for single line of text that holds a string and optimizes glyph retrieval.
    /// </summary>
    public class TextLine
    {
        readonly GlyphMapRenderContext _glyphMapContext;
        internal string _text;
        TextLineRenderParameters _lineRenderParameters;
        bool _invalid;

        /// <summary>
        /// Create a container containing no text.
        /// </summary>
        /// <param name="glyphMapContext">A GlyphMapRenderContext</param>
        public TextLine (GlyphMapRenderContext glyphMapContext)
            : this (glyphMapContext, null)
        {
        }

        /// <summary>
        /// Create a container containing the given text.
        /// </summary>
        /// <param name="glyphMapContext">A GlyphMapRenderContext</param>
        /// <param name="text">The text.</param>
        public TextLine (GlyphMapRenderContext glyphMapContext, string text)
        {
            _glyphMapContext = glyphMapContext;
            var handler = WeakEventHandler.Make<GlyphMapRenderContext, TextLine> (_glyphMapContext, this,
                c => c.Invalidate (),
                (s, e) => s.Changed -= e
            );

            // Any context change, such as map, spacing or kerning, invalidates the cached line.
            // The weak handler keeps the context from holding this line alive.
            _glyphMapContext.Changed += handler;
            // Null text is allowed and produces an empty glyph array.
            _text = text;
            _invalid = true;
        }

        /// <summary>
        /// Gets an object containing all glyph information in order to properly render this line.
        /// </summary>
        /// <returns>Containing all glyph information necessary to render this line.</returns>
        public TextLineRenderParameters GetRenderParameters ()
        {
            // The result is computed lazily and reused until the text or the context changes.
            // Computing it also warms the glyph cache.
            if (_invalid)
            {
                _lineRenderParameters = _glyphMapContext.GetRenderParameters (_text);
                _invalid = false;
            }

            return _lineRenderParameters;
        }

        /// <summary>
        /// Gets or sets the text of this line.
        /// </summary>
        public string Text {
            get
            {
                return _text;
            }
            set
            {
                // Identical text keeps the cached parameters.
                if (!string.Equals (_text, value))
                {
                    _text = value;
                    _invalid = true;
                }
            }
        }

        void Invalidate ()
        {
            _invalid = true;
        }
    }
}
