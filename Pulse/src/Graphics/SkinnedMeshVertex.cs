/*
 * A skinned vertex counts its bone vertices; each bone vertex has a position, bone index and
 * weight.
 */
namespace Pulse.Graphics;

public struct SkinnedMeshVertex
{
    public int BoneVertexCount;
    public Vector2D TextureCoordinates;
}

public struct BoneVertex
{
    public Vector2D Position;
    public int BoneIndex;
    public float Weight;
}
