/*
 * Describes a texture by its size, color and premultiplied-alpha flag.
 */
namespace Pulse.Graphics;

public struct TextureDescription : IGraphicsResourceDescription
{
    public Size Size;
    public Color Color;
    public bool Premultiplied;
}
