/*
 * JSON vertex with float keys x and y plus u and v.
 */
using Pulse.Json;

namespace Pulse.Resource.CommonJson;

public struct VertexDescription
{
	[JsonMember("x")]
	public float X;

	[JsonMember("y")]
	public float Y;

	[JsonMember("u")]
	public float U;

	[JsonMember("v")]
	public float V;
}
