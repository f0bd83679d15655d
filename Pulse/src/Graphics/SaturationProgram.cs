/*
 * Pairs a saturation scale setting with a program taking a write-only saturation value.
 */
namespace Pulse.Graphics;

public interface ISaturation
{
    float SaturationScale { get; set; }
}

public interface ISaturationProgram : IProgram
{
    float Saturation { set; }
}
