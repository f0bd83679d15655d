/*
 * Holds extra U, V and A plane textures and a UV coordinate scale.
 */
namespace Pulse.Graphics;

public interface IYuvConversion
{
    Texture2D U { get; set; }

    Texture2D V { get; set; }

    Texture2D A { get; set; }

    Vector2D UvTexCoordScale { get; set; }
}
