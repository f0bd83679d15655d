/*
 * Builds a skinned mesh from a resource that the resource provider decodes from the stream,
 * together with its texture. A null resource yields null.
 */
namespace Pulse.Content
{
	public class SkinnedMeshReader : IContentTypeReader<Graphics.SkinnedMesh>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Graphics.SkinnedMesh ReadType(ContentReader reader, object instance)
		{
			var provider = reader.ContentManager.MediaProviders;
			var resourceProvider = provider.GetProvider<Media.IResourceProvider>();
			var resource = resourceProvider.GetSkinnedMeshResource(reader.BaseStream);

			if (resource != null)
			{
				var contentManager = reader.ContentManager;
				// The texture name is resolved against the directory of this mesh's own resource
				// name and loaded through the content manager.
				var resourcePath = contentManager.GetDirectoryName(reader.ResourceInfo.Name);
				var texturePath = contentManager.CombinePath(resourcePath, resource.TextureName);
				var texture = reader.ContentManager.Load<Graphics.Texture2D>(texturePath, null);
				return new Graphics.SkinnedMesh(texture, resource.PrimitiveType, resource.Indices, resource.SkinnedMeshVertices, resource.BoneVertices, resource.Frames);
			}

			return null;
		}
	}
}
