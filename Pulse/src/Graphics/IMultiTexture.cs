/*
 * Holds the second, third and fourth textures and the texture function used with each.
 */
namespace Pulse.Graphics;

public interface IMultiTexture
{
    TextureFunction SecondTextureFunction { get; set; }

    TextureFunction ThirdTextureFunction { get; set; }

    TextureFunction FourthTextureFunction { get; set; }

    Texture2D SecondTexture { get; set; }

    Texture2D ThirdTexture { get; set; }

    Texture2D FourthTexture { get; set; }
}
