/*
 * Returns the TTF resource that the font provider, taken from the content manager's media
 * providers, decodes from the stream.
 */
namespace Pulse.Content
{
	public class TtfResourceReader : IContentTypeReader<TtfFont.TtfResource>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public TtfFont.TtfResource ReadType(ContentReader reader, object instance)
		{
			var provider = reader.ContentManager.MediaProviders;
			var fontProvider = provider.GetProvider<Media.IFontProvider>();
			return fontProvider.GetTtfResource(reader.BaseStream);
		}
	}
}
