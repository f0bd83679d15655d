/*
 * Line render data paired with glyph rectangles.
 */
namespace Pulse.Text;

public struct TextLineGlyphPositioningParameters
{
	public TextLineRenderParameters RenderParameters;

	public Rectangle[] GlyphRectangles;
}
