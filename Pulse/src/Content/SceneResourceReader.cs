/*
 * Reads a scene resource by passing the content stream to the resource provider from the content
 * manager's media providers, returning whatever that provider builds.
 */
namespace Pulse.Content
{
	public class SceneResourceReader : IContentTypeReader<Resource.SceneJson.SceneResource>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Resource.SceneJson.SceneResource ReadType(ContentReader reader, object instance)
		{
			var provider = reader.ContentManager.MediaProviders;
			var resourceProvider = provider.GetProvider<Media.IResourceProvider>();
			return resourceProvider.GetSceneResource(reader.BaseStream);
		}
	}
}
