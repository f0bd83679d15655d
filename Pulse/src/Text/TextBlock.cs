using Pulse.Renderers;

namespace Pulse.Text
{
    /// <summary>
    /// A class that formats and stores render parameters for a text box.
    /// </summary>
    public class TextBlock
    {
        readonly StringTokenizer _tokenizer;
        readonly GlyphMapRenderContext _context;
        TextBlockRenderParameters _textBlockRenderParameters;
        ITextFormater _lineTextFormater;
        string[] _tokens;
        Size _bounds;
        bool _invalid;
        internal bool _verticalJustify, _verticalClip;
        internal string _text;
        TextFormattingMode _formattingMode;

        /// <summary>
        /// Create a text box with no text.
        /// </summary>
        /// <param name="lineTextFormater">Text formater.</param>
        /// <param name="tokenizer">Tokenizer.</param>
        /// <param name="context">Glyph map context.</param>
        public TextBlock (ITextFormater lineTextFormater, StringTokenizer tokenizer, GlyphMapRenderContext context)
            : this (lineTextFormater, tokenizer, context, string.Empty)
        {
        }

        /// <summary>
        /// Create a text box containing the given text.
        /// </summary>
        /// <param name="lineTextFormater">Text formater.</param>
        /// <param name="tokenizer">Tokenizer.</param>
        /// <param name="context">Glyph map context.</param>
        /// <param name="text">The text</param>
        public TextBlock (ITextFormater lineTextFormater, StringTokenizer tokenizer, GlyphMapRenderContext context, string text)
        {
            _tokenizer = tokenizer;
            _lineTextFormater = lineTextFormater;
            _text = text;
            // Tokens are computed only when the text changes. Every re-format reuses them.
            _tokens = _tokenizer.Tokenize (_text);
            _context = context;
            // A context change only marks the layout stale. The weak handler keeps the context
            // from holding this block alive.
            var handler = WeakEventHandler.Make<GlyphMapRenderContext, TextBlock> (_context, this,
                c => c.Invalidate (),
                (s, e) => s.Changed -= e
            );

            _context.Changed += handler;
            // Marking the block invalid forces the first GetRenderParameters call to format.
            Invalidate ();
        }

        /// <summary>
        /// The text formater.
        /// </summary>
        public ITextFormater LineTextFormater {
            get
            {
                return _lineTextFormater;
            }
            set
            {
                // The layout is invalidated even when the same formater is assigned again.
                _lineTextFormater = value;
                Invalidate ();
            }
        }

        /// <summary>
        /// The text.
        /// </summary>
        public string Text {
            get
            {
                return _text;
            }
            set
            {
                // Identical text skips re-tokenizing and keeps the cached layout.
                if (!string.Equals (_text, value))
                {
                    _text = value;
                    _tokens = _tokenizer.Tokenize (_text);
                    Invalidate ();
                }
            }
        }

        /// <summary>
        /// The bounding size of this text block.
        /// </summary>
        public Size Bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                if (!_bounds.Equals (value))
                {
                    _bounds = value;
                    Invalidate ();
                }
            }
        }

        /// <summary>
        /// When true, if more than one line is displayed, lines will
        /// be spread out vertically using the Bounds height.
        /// </summary>
        public bool VerticalJustify
        {
            get
            {
                return _verticalJustify;
            }
            set
            {
                if (_verticalJustify != value)
                {
                    _verticalJustify = value;
                    Invalidate ();
                }
            }
        }

        /// <summary>
        /// When true, lines that do not fit within the Bounds height are left out.
        /// </summary>
        public bool VerticalClip
        {
            get
            {
                return _verticalClip;
            }
            set
            {
                if (_verticalClip != value)
                {
                    _verticalClip = value;
                    Invalidate ();
                }
            }
        }

        /// <summary>
        /// The text formatting mode.
        /// </summary>
        public TextFormattingMode FormattingMode
        {
            get
            {
                return _formattingMode;
            }
            set
            {
                if (_formattingMode != value)
                {
                    _formattingMode = value;
                    Invalidate ();
                }
            }
        }

        /// <summary>
        /// Gets an object containing all data to properly draw this text block in its current state.
        /// </summary>
        /// <param name="stretchMode">The stretch mode to fit the block to its bounding box using.</param>
        /// <param name="stretchDirection">The stretch direction to fit the block to its bounding box using.</param>
        /// <returns>Render parameters to properly draw this text block in its current state.</returns>
        public TextBlockRenderParameters GetRenderParameters (StretchMode stretchMode, StretchDirection stretchDirection)
        {
            // The layout is cached until a property or the context changes, so repeated calls
            // return the stored result.
            if (_invalid)
            {
                // AdjustToScale searches for a wider wrap width. Any other mode wraps at the
                // bounds width.
                _textBlockRenderParameters = _formattingMode == TextFormattingMode.AdjustToScale ? 
                   FormatLinesMaximizingWidth (stretchMode, stretchDirection) :
                   _lineTextFormater.FormatLines (_tokens, _context, _bounds, _verticalClip, 0);
                
                var linesLength = _textBlockRenderParameters.Lines.Length;
                var height = _textBlockRenderParameters.Bounds.Height;
                float vjustify = 0;

                // Justification spreads the spare bounds height evenly over the gaps between
                // lines. For example, bounds 100 high, text 70 high and 4 lines give (100 - 70) /
                // 3 = 10 per gap. A single line gets 0.
                if (_verticalJustify && linesLength > 1)
                {
                    vjustify = (float)(_bounds.Height - height) / (linesLength - 1);
                    // A justified block reports the full bounds height.
                    height = _bounds.Height;
                }

                _textBlockRenderParameters.Bounds.Height = height;
                _textBlockRenderParameters.VerticalJustify = vjustify;
                _invalid = false;
            }

            return _textBlockRenderParameters;
        }

        /// <summary>
        /// Wraps again at increasingly wider widths while the text spans more than one line and
        /// either inverse scale component exceeds 1. It keeps the last layout that did not raise
        /// either component.
        /// </summary>
        TextBlockRenderParameters FormatLinesMaximizingWidth(StretchMode stretchMode, StretchDirection stretchDirection)
        {
            var i = 0;
            var textRenderParameters = _lineTextFormater.FormatLines (_tokens, _context, _bounds, _verticalClip, 0);

            Vector2D invScale = Stretch.CalculateInverseScale (stretchMode, stretchDirection, _bounds, textRenderParameters.Bounds);

            // This is the factor by which each pass widens the wrap width. It is never below 1.1.
            var approximation = 1.1;

            while (textRenderParameters.Lines.Length > 1 && (invScale.X > 1 || invScale.Y > 1))
            {
                if (i == 0)
                {
                    var lineHeight = _context._glyphMap.LineHeight;
                    var lineWidth = System.Linq.Enumerable.Sum (_tokens, t => _context.GetRenderParameters (t).Bounds.Width);

                    // The first estimate is the square root of the text area (all tokens on one
                    // line, times line height) over the bounds area, with the height rounded down
                    // to whole lines. For example, line height 20, total width 4000 and bounds
                    // 400×110 give sqrt(80000 / 40000) ≈ 1.41.
                    approximation = System.Math.Sqrt (lineHeight * lineWidth / 
                                    (double)((_bounds.Width) * (_bounds.Height - _bounds.Height % lineHeight)));
                    
                    if (approximation < 1.1 || double.IsNaN (approximation) || double.IsInfinity (approximation))
                    {
                        approximation = 1.1;
                    }
                }

                // Each pass widens the previous result's width, not the bounds: a width of 400 at
                // 1.1 becomes 440.
                var nextTextParams = _lineTextFormater.FormatLines (_tokens, _context, _bounds, _verticalClip, (int)(textRenderParameters.Bounds.Width * approximation));

                Vector2D nextInvScale = Stretch.CalculateInverseScale (stretchMode, stretchDirection, _bounds, nextTextParams.Bounds);

                // The loop stops as soon as either axis gets worse, keeping the previous layout.
                // After ten accepted widenings, the next result is discarded.
                if ((nextInvScale.X > invScale.X || nextInvScale.Y > invScale.Y) || i == 10)
                {
                    break;
                }

                // If the scale did not change, the factor grows by 0.05 so that the next pass
                // widens further.
                if (System.Math.Abs (nextInvScale.X - invScale.X) < float.Epsilon && System.Math.Abs (nextInvScale.Y - invScale.Y) < float.Epsilon)
                {
                    approximation += 0.05;
                }

                textRenderParameters = nextTextParams;
                invScale = nextInvScale;
                i++;
            }

            return textRenderParameters;
        }
        
        /// <summary>
        /// This only sets the flag. Formatting waits for the next GetRenderParameters call.
        /// </summary>
        void Invalidate ()
        {
            _invalid = true;
        }
    }
}
