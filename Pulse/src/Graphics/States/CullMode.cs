/*
 * Selects whether triangles are culled and by which winding order.
 */
namespace Pulse.Graphics.States;

public enum CullMode
{
    None,
    Clockwise,
    CounterClockwise
}
