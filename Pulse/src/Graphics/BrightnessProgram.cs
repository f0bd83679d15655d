/*
 * Pairs a brightness factor setting with a program taking a write-only brightness value.
 */
namespace Pulse.Graphics;

public interface IBrightness
{
    float BrightnessFactor { get; set; }
}

public interface IBrightnessProgram : IProgram
{
    float Brightness { set; }
}
