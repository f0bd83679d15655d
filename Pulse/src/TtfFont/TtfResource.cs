namespace Pulse.TtfFont
{
    /// <summary>
    /// Abstract class to be extended by classes that create instances of
    /// <see cref="Pulse.TtfFont.ITtfFont"/>
    /// </summary>
    public abstract class TtfResource : DisposableResource
    {
        /// <summary>
        /// Create a glyph generator instance.
        /// </summary>
        /// <returns>A glyph generator instance.</returns>
        public abstract ITtfFont CreateTtfFont ();
    }
}
