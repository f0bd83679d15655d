/*
 * Pixel formats for textures and render targets, including packed 16-bit, PVRTC-compressed and
 * single-channel formats.
 */
namespace Pulse.Graphics;

public enum SurfaceFormat
{
    Rgb888,
    Rgba8888,
    Bgra8888,
    Rgb565,
    Rgba4444,
    Argb4444,
    Rgba5551,
    Argb1555,
    RgbPvrtc2,
    RgbaPvrtc2,
    RgbPvrtc4,
    RgbaPvrtc4,
    Luminance,
    LuminanceAlpha,
    Alpha
}
