/*
 * Lists drawable primitive topologies, with Undefined as the last value.
 */
namespace Pulse.Graphics;

public enum PrimitiveType
{
    TriangleList,
    TriangleStrip,
    LineList,
    LineStrip,
    Undefined
}
