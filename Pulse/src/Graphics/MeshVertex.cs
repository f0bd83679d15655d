/*
 * A mesh vertex holding only a 2D position and texture coordinates.
 */
namespace Pulse.Graphics;

public struct MeshVertex
{
    public Vector2D Position;
    public Vector2D TextureCoordinates;
}
