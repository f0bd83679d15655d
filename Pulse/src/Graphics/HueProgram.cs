/*
 * Pairs a hue angle setting with a program taking a write-only hue value.
 */
namespace Pulse.Graphics;

public interface IHue
{
    float HueAngle { get; set; }
}

public interface IHueProgram : IProgram
{
    float Hue { set; }
}
