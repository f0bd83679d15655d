/*
 * A texture frame in two forms: resolved, with a Rectangle, and JSON, with a required name and an
 * optional sourceRect.
 */
using Pulse.Json;
using Pulse.Resource.CommonJson;

namespace Pulse.Resource.TextureSheet;

public struct TextureFrameResource
{
	public string TextureName;

	public Rectangle SourceFrame;
}

public struct TextureFrameDescription
{
	[JsonMember("name", IsRequired = true)]
	public string TextureName;

	[JsonMember("sourceRect")]
	public RectangleDescription SourceRect;
}
