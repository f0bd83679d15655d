/*
 * Exposes which texture function applies for color modulation.
 */
namespace Pulse.Graphics;

public interface IColorModulation
{
    TextureFunction TextureFunction { get; set; }
}
