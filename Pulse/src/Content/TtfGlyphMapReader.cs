/*
 * Produces a glyph map by loading the TTF glyph-map source for the same resource name and stream,
 * then building the map through the game-thread marshaller.
 */
namespace Pulse.Content
{
	public class TtfGlyphMapReader : IContentTypeReader<Text.TtfGlyphMap>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Text.TtfGlyphMap ReadType(ContentReader reader, object instance)
		{
			var premultAlpha = true;
			var enviroment = reader.ContentManager.Platform.GameThreadEnvironment;

			// Premultiplied alpha defaults to true unless the resource info is a TtfResourceInfo
			// that carries its own setting.
			if (reader.ResourceInfo is TtfResourceInfo info)
				premultAlpha = info.PremultAlpha;

			var source = reader.ContentManager.Load<Text.TtfGlyphMapSource>(reader.ResourceInfo.Name, reader.BaseStream);
			Text.TtfGlyphMap glyphMap = null;

			ContextMarshaller.Marshal(enviroment, () =>
			{
				glyphMap = source?.GetGlyphMap(premultAlpha);
			});

			// Marks this resource info as not cacheable.
			reader.ResourceInfo.DisableCaching();

			return glyphMap;
		}
	}
}
