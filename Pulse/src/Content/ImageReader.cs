/*
 * Decodes an image from the content stream with the registered IImageProvider, and returns null
 * when no provider is registered.
 */
using Pulse.Images;
using Pulse.Media;

namespace Pulse.Content
{
	public class ImageReader : IContentTypeReader<Image>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Image ReadType(ContentReader reader, object instance)
		{
			MediaProviders mediaProviders = reader.ContentManager.MediaProviders;
			IImageProvider provider = mediaProviders.GetProvider<IImageProvider>();
			if (provider != null)
			{
				return provider.Decode(reader.BaseStream);
			}
			return null;
		}
	}
}
