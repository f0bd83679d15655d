/*
 * JSON integer rectangle; width and height come from the short keys w and h.
 */
using Pulse.Json;

namespace Pulse.Resource.CommonJson;

public struct RectangleDescription
{
	[JsonMember("x")]
	public int X;

	[JsonMember("y")]
	public int Y;

	[JsonMember("w")]
	public int Width;

	[JsonMember("h")]
	public int Height;
}
