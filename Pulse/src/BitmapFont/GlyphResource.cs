/*
 * Describes one bitmap-font glyph: its id, source rectangle, drawing offset and size.
 */
namespace Pulse.BitmapFont;

public struct GlyphResource
{
    public int Id;

    public Pulse.Rectangle SourceRectangle;

    public Pulse.Point Offset;

    public Pulse.Size Dimension;
}
