/*
 * Ways a texture's color combines with the incoming color.
 */
namespace Pulse.Graphics;

public enum TextureFunction
{
    Add,
    Modulate,
    Blend,
    Replace,
    Keep
}
