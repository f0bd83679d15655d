/*
 * A formatted text block: its lines, vertical justification and bounds.
 */
namespace Pulse.Text;

public struct TextBlockRenderParameters
{
	public TextLineRenderParameters[] Lines;

	public float VerticalJustify;

	public Size Bounds;
}
