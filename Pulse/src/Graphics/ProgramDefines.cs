/*
 * Bit flags selecting shader program features, one bit each from 0 to 23, combined with OR. The
 * enum is ulong, and ProgramDescription carries the same bits in its ulong Defines field.
 */
namespace Pulse.Graphics;

using System;

[Flags]
public enum ProgramDefines : ulong
{
    None = 0,
    Coloring = 1 << 0,
    Texturing = 1 << 1,
    AlphaTexture = 1 << 2,
    PremultAlpha = 1 << 3,
    Texturing2 = 1 << 4,
    Texturing3 = 1 << 5,
    Texturing4 = 1 << 6,
    ColorModulate = 1 << 7,
    ColorAdd = 1 << 8,
    Color1Modulate = 1 << 9,
    Color1Add = 1 << 10,
    Color1Blend = 1 << 11,
    Color2Modulate = 1 << 12,
    Color2Add = 1 << 13,
    Color3Modulate = 1 << 14,
    Color3Add = 1 << 15,
    ColorBlend = 1 << 16,
    ColorReplace = 1 << 17,
    ColorAdjust = 1 << 18,
    Mask = 1 << 19,
    MaskInvert = 1 << 20,
    YuvTexturing = 1 << 21,
    YuvAlpha = 1 << 22,
    ColorOffset = 1 << 23
}
