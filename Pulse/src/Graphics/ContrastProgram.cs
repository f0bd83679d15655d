/*
 * Pairs a contrast scale setting with a program taking a write-only contrast value.
 */
namespace Pulse.Graphics;

public interface IContrast
{
    float ContrastScale { get; set; }
}

public interface IContrastProgram : IProgram
{
    float Contrast { set; }
}
