/*
 * Lays a token list out into lines within bounds, with optional vertical clipping.
 */
using System.Collections.Generic;

namespace Pulse.Text;

public interface ITextFormater
{
	TextBlockRenderParameters FormatLines(IList<string> tokens, GlyphMapRenderContext context, Size bounds, bool verticalBoundsClip, int overrideBoundsWidth);
}
