/*
 * Bit flags, one per pixel-format conversion, combined with OR; None requests no conversion.
 */
using System;

namespace Pulse.Images;

[Flags]
public enum ImageConversionFlags
{
    None = 0,
    Rgba44442Argb4444 = 1 << 0,
    Rgba44442Rgba8888 = 1 << 1,
    Rgb5652Rgba8888 = 1 << 2,
    Rgba55512Argb1555 = 1 << 3,
    Rgba55512Rgba8888 = 1 << 4,
    Rgba88882Bgra8888 = 1 << 5,
    Argb44442Rgba8888 = 1 << 6
}
