namespace Pulse.Graphics.States;

public enum TextureFilter
{
    Nearest,
    NearestMipMapLinear,
    Linear
}

public enum TextureAddressMode
{
    Wrap,
    Clamp,
    Mirror
}
