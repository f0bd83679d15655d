/*
 * Exposes a floating-point color serving as a color offset.
 */
namespace Pulse.Graphics;

public interface IColorOffset
{
    ColorF Color { get; set; }
}
