/*
 * Glyph metrics: character index, position inside the rendered bitmap, glyph offset, size and
 * dimension, all as integers.
 */
namespace Pulse.TtfFont;

public struct GlyphDescription
{
	public int CharIndex;

	public int OffsetInBitmapX;

	public int OffsetInBitmapY;

	public int GlyphOffsetX;

	public int GlyphOffsetY;

	public int GlyphSizeWidth;

	public int GlyphSizeHeight;

	public int GlyphDimensionWidth;

	public int GlyphDimensionHeight;
}
