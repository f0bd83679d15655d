namespace Pulse.Graphics;

/// <summary>
/// A shader program the device can draw with; the interfaces deriving from it name the program
/// kinds.
/// </summary>
public interface IProgram
{
}
