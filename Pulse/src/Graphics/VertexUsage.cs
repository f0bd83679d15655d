/*
 * Lists the roles a vertex element plays, such as position or color.
 */
namespace Pulse.Graphics;

public enum VertexUsage
{
    Position,
    Color,
    TextureCoordinate,
    PointSize
}
