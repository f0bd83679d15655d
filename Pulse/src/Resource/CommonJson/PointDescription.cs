/*
 * JSON integer point read from keys x and y.
 */
using Pulse.Json;

namespace Pulse.Resource.CommonJson;

public struct PointDescription
{
	[JsonMember("x")]
	public int X;

	[JsonMember("y")]
	public int Y;
}
