using System;

namespace Pulse.Text
{
    /// <summary>
    /// Context in which calculating decisions that involve the glyph map are
    /// formed.
    /// </summary>
    public sealed class GlyphMapRenderContext : Disposable
    {
        /// <summary>
        /// Signals a change in any parameter of the context, prompting a need to redraw.
        /// </summary>
        public event Action Changed = delegate {};

        /// <summary>
        /// The handler is kept so that the same delegate can be detached when the glyph map is
        /// replaced. Its last lambda removes it from the map's Changed event.
        /// </summary>
        WeakEventHandler<AbstractGlyphMap, GlyphMapRenderContext> _glyphMapChangedHandler;
        internal AbstractGlyphMap _glyphMap;
        internal int _lineSpacing, _letterSpacing;
        internal bool _useKerning, _useAdvance;

        /// <summary>
        /// Create a glyph map render context.
        /// </summary>
        public GlyphMapRenderContext ()
        {
            _lineSpacing = 0;
            _letterSpacing = 0;
            _useKerning = false;
            _useAdvance = true;
        }

        /// <summary>
        /// The glyph map to use when querying glyph information.
        /// </summary>
        public AbstractGlyphMap GlyphMap
        {
            get
            {
                return _glyphMap;
            }
            set
            {
                // Assigning the same map again does nothing and raises no Changed.
                if (this._glyphMap != value)
                {
                    if (this._glyphMap != null)
                    {
                        // Detaching from the old map first stops its later changes from reaching
                        // this context.
                        _glyphMap.Changed -= _glyphMapChangedHandler;
                    }

                    this._glyphMap = value;

                    if (this._glyphMap != null)
                    {
                        _glyphMapChangedHandler = WeakEventHandler.Make<AbstractGlyphMap, GlyphMapRenderContext> (_glyphMap, this,
                            context => context.OnChanged (),
                            (s, e) => s.Changed -= e
                        );

                        _glyphMap.Changed += _glyphMapChangedHandler;
                    }

                    // Changed is raised on every replacement, including when the map is set to
                    // null.
                    OnChanged ();
                }
            }
        }

        /// <summary>
        /// The spacing value between each line of text.
        /// </summary>
        public int LineSpacing {
            get
            {
                return _lineSpacing;
            }
            set
            {
                // Unlike GlyphMap, this setter and the ones below raise Changed even when the new
                // value equals the old one.
                _lineSpacing = value;
                OnChanged ();
            }
        }

        /// <summary>
        /// The spacing value between each character.
        /// </summary>
        public int LetterSpacing
        {
            get
            {
                return _letterSpacing;
            }
            set
            {
                _letterSpacing = value;
                OnChanged ();
            }
        }

        /// <summary>
        /// When combining characters, if True, given characters kerning values
        /// will be used to calculate a more accurate glyph gab.
        /// </summary>
        public bool UseKerning
        {
            get
            {
                return _useKerning;
            }
            set
            {
                _useKerning = value;
                OnChanged ();
            }
        }

        /// <summary>
        /// When combining characters, if True, given characters advance values
        /// will be used to calculate a more accurate character gap.
        /// </summary>
        public bool UseAdvance
        {
            get
            {
                return _useAdvance;
            }
            set
            {
                _useAdvance = value;
                OnChanged ();
            }
        }

        void OnChanged ()
        {
            // Changed starts as an empty delegate and that delegate is never removed, so calling
            // it needs no null check.
            Changed ();
        }

        /// <summary>
        /// Determines all computed glyph parameters that are necessary to correctly
        /// render a specific text based on the localized environment parameters. Generally
        /// called immediately before rendering.
        /// </summary>
        /// <param name="text">The text to calculate render parameters for.</param>
        /// <returns>An object containing all calculated glyph render parameters.</returns>
        public TextLineRenderParameters GetRenderParameters (string text)
        {
            TextLineRenderParameters renderParams = default (TextLineRenderParameters);

            // Null or empty text, or no glyph map, yields an empty glyph array with zero bounds, a
            // null texture and a line advance of zero.
            if (!String.IsNullOrEmpty (text) && _glyphMap != null)
            {
                var glyphs = _glyphMap.WarmUp (text);

                renderParams.Glyphs = new GlyphRenderParameters[glyphs.Length];
                var bounds = 0;
                Glyph previousGlyph = null;

                for (var i = 0; i < glyphs.Length; i++)
                {
                    var advance = 0;
                    var glyph = glyphs [i];

                    // A character without a glyph still takes a slot, but its advance is zero and
                    // letter spacing is not added.
                    if (glyph != null)
                    {
                        // After a missing glyph, previousGlyph is null, so no kerning is applied
                        // across the gap.
                        if (previousGlyph != null && _useKerning)
                            advance += _glyphMap.GetKerningValue (previousGlyph.Id, glyph.Id);

                        if (_useAdvance)
                            advance += glyph.Width;

                        // For example, Width 10, kerning -2 and spacing 1 give an advance of 9.
                        // With UseAdvance false, only kerning and spacing count.
                        advance += _letterSpacing;
                    }

                    previousGlyph = glyph;

                    renderParams.Glyphs [i] = new GlyphRenderParameters {
                        Glyph = glyph,
                        Advance = advance
                    };

                    bounds += advance;
                }

                // The width is the sum of all advances, so it includes the letter spacing after
                // the last glyph.
                renderParams.Bounds.Width = bounds;
                renderParams.Bounds.Height = _glyphMap.LineHeight;
                renderParams.Texture = _glyphMap.Texture;
                // For example, a line height of 20 and line spacing of 4 give a line advance of
                // 24.
                renderParams.LineAdvance = _glyphMap.LineHeight + _lineSpacing;
            }
            else
            {
                renderParams.Glyphs = new GlyphRenderParameters[0];
            }

            return renderParams;
        }

        /// <summary>
        /// Release all unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">True if the function is being called from Dispose()</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // Assigning through the property detaches this context from the map's Changed
                // event and raises Changed one last time.
                GlyphMap = null;
            }
        }
    }
}
