/*
 * Holds a parsed bitmap font: the texture name, the glyphs in file order, line metrics, and
 * kerning amounts keyed by (first << 16) | second character id, as both font providers build them.
 */
using System.Collections.Generic;

namespace Pulse.BitmapFont;

public class BitmapFontResource
{
    public readonly string TextureName;
    public readonly GlyphResource[] Glyphs;
    public readonly Dictionary<uint, int> Kernings;
    public readonly int BaseLine;
    public readonly int LineHeight;

    public BitmapFontResource(string textureName, GlyphResource[] glyphs, Dictionary<uint, int> kernings,
        int baseLine, int lineHeight)
    {
        TextureName = textureName;
        Glyphs = glyphs;
        Kernings = kernings;
        BaseLine = baseLine;
        LineHeight = lineHeight;
    }
}
