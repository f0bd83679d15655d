/*
 * A glyph paired with its integer advance for layout.
 */
namespace Pulse.Text;

public struct GlyphRenderParameters
{
	public Glyph Glyph;

	public int Advance;
}
