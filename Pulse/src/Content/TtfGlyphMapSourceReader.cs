/*
 * Loads the TTF resource for the same name and stream, then wraps it with the platform in a
 * TtfGlyphMapSource. A null resource gives null.
 */
namespace Pulse.Content
{
	public class TtfGlyphMapSourceReader : IContentTypeReader<Text.TtfGlyphMapSource>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Text.TtfGlyphMapSource ReadType(ContentReader reader, object instance)
		{
			var resource = reader.ContentManager.Load<TtfFont.TtfResource>(
				reader.ResourceInfo.Name,
				reader.BaseStream);

			return resource != null ? new Text.TtfGlyphMapSource(resource, reader.ContentManager.Platform) : null;
		}
	}
}
