/*
 * Reads a polyline sheet by passing the content stream to the resource provider taken from the
 * content manager's media providers, returning its result unchanged.
 */
namespace Pulse.Content
{
	public class PolylineSheetReader : IContentTypeReader<Graphics.PolylineSheet>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Graphics.PolylineSheet ReadType(ContentReader reader, object instance)
		{
			var provider = reader.ContentManager.MediaProviders;
			var resourceProvider = provider.GetProvider<Media.IResourceProvider>();
			return resourceProvider.GetPolylineSheet(reader.BaseStream);
		}
	}
}
