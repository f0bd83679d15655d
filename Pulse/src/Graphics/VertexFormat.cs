/*
 * Lists the data types a vertex element can have.
 */
namespace Pulse.Graphics;

public enum VertexFormat
{
    Vector2D,
    Color,
    ColorF,
    Float
}
