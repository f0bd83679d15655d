/*
 * Bitmap of rendered glyphs with per-index descriptions; Pitch is the row stride of Buffer and can
 * exceed Width.
 */
using System;

namespace Pulse.TtfFont;

public interface IRenderedGlyphBatch
{
	int Rows { get; }

	int Width { get; }

	int Pitch { get; }

	IntPtr Buffer { get; }

	int GlyphCount { get; }

	GlyphDescription GetGlyphDescription(int index);
}
