/*
 * Sprite frame data with offset, source rectangle, size and nine-patch rectangle, and JSON meta
 * whose required image key names the texture.
 */
using Pulse.Json;

namespace Pulse.Resource.Sprite;

public struct SpriteFrameResource
{
	public Point Offset;

	public Rectangle SourceRectangle;

	public Size Dimension;

	public Rectangle NinePatch;
}

public struct MetaInfo
{
	[JsonMember("image", IsRequired = true)]
	public string TextureName;
}
