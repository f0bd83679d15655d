/*
 * JSON shapes for skinned meshes: a vertex with u, v and a required bvCount, and a bone vertex
 * with x, y, a required boneIndex and a required weight.
 */
using Pulse.Json;

namespace Pulse.Resource.SkinnedMesh;

public struct SkinnedMeshVertexDescription
{
	[JsonMember("bvCount", IsRequired = true)]
	public int BoneVertexCount;

	[JsonMember("u")]
	public float U;

	[JsonMember("v")]
	public float V;
}

public struct BoneVertexDescription
{
	[JsonMember("x")]
	public float X;

	[JsonMember("y")]
	public float Y;

	[JsonMember("boneIndex", IsRequired = true)]
	public int BoneIndex;

	[JsonMember("weight", IsRequired = true)]
	public float Weight;
}
