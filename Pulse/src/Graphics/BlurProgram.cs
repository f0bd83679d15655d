/*
 * Defines blur settings and a blur shader program contract. The flags enum sets one bit per radius
 * from one to seven, plus replace and premultiplied-alpha bits, so defines combine with bitwise
 * OR.
 */
using System;

namespace Pulse.Graphics;

public enum BlurMode
{
    Vertical,
    Horizontal
}

[Flags]
public enum BlurProgramDefines
{
    Radius1 = 1 << 0,
    Radius2 = 1 << 1,
    Radius3 = 1 << 2,
    Radius4 = 1 << 3,
    Radius5 = 1 << 4,
    Radius6 = 1 << 5,
    Radius7 = 1 << 6,
    Replace = 1 << 7,
    PremultAlpha = 1 << 8
}

public struct BlurReplaceParameters
{
    public Color Color;
    public float AlphaMultiplier;
}

public interface IBlur
{
    float RadiusMultiplier { get; set; }

    int Radius { get; set; }

    BlurMode Mode { get; set; }

    TextureFunction Function { get; set; }

    Color Color { get; set; }

    float AlphaMultiplier { get; set; }
}

public interface IBlurProgram : IProgram
{
    BlurReplaceParameters BlurReplaceParameters { set; }

    Vector2D BlurSize { set; }
}
