using System;
using Pulse.Graphics;

namespace Pulse.Text
{
    /// <summary>
    /// A glyph map that is currently or will be backed by a texture. 
    /// </summary>
    public abstract class AbstractGlyphMap : DisposableResource
    {
        /// <summary>
        /// Warm up the glyph cache for the given string.
        /// </summary>
        /// <param name="text">The string</param>
        /// <returns>An array of glyphs that represent the given text.</returns>
        public abstract Glyph[] WarmUp (string text);

        /// <summary>
        /// An event that is invoked whenever the glyph map changes it's state.
        /// This prompts the subscriber to re-acquire it's properties to keep
        /// up with the glyph map changes.
        /// </summary>
        public event Action Changed;

        /// <summary>
        /// (Subclasses) Must call the Changed event handler with this method
        /// to prompt subscribers to check the status of the glyph map.
        /// </summary>
        protected void DoChange ()
        {
            // Having no subscribers is allowed. Subscribers such as GlyphMapRenderContext respond
            // by re-reading Texture, LineHeight and the glyphs. Subclasses raise this when the
            // backing texture is replaced or rebuilt, and when a setting that changes glyph
            // metrics is modified, such as font size or boldness.
            if (Changed != null) Changed ();
        }

        /// <summary>
        /// The texture of the glyph map.
        /// </summary>
        public abstract Texture2D Texture { get; }

        /// <summary>
        /// The height of each line of text to be used when wrap formating.
        /// </summary>
        public abstract int LineHeight { get; }

        /// <summary>
        /// The offset from the vertical center to the character baseline.
        /// </summary>
        public abstract int BaseOffset { get; }

        /// <summary>
        /// Get the kerning value between two glyphs.
        /// </summary>
        /// <param name="first">U+ encoded character index representing the first glyph to get kerning for.</param>
        /// <param name="second">U+ encoded character index representing the second glyph to get kerning for.</param>
        /// <returns>The kerning value.</returns>
        public abstract int GetKerningValue (int first, int second);

        /// <summary>
        /// Check to see if the glyph map contains all glyphs represented by 
        /// the given character codes.
        /// </summary>
        /// <param name="text">The characters to test</param>
        /// <returns>True if the glyph map contains all glyphs represented in the string.</returns>
        public abstract bool ContainsGlyphs (string text);

        /// <summary>
        /// Get the glyph descriptor for the given character index.
        /// </summary>
        /// <param name="index">The character index to get the glyph descriptor for.</param>
        /// <returns>The glyph descriptor.</returns>
        public abstract Glyph this [char index] { get; }
    }
}
