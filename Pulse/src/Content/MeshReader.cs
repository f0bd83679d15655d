/*
 * Builds a Mesh from mesh data decoded by the IResourceProvider. Its texture is loaded through the
 * same manager, by name relative to the mesh file's directory.
 */
using Pulse.Graphics;
using Pulse.Media;
using Pulse.Resource.Mesh;

namespace Pulse.Content
{
	public class MeshReader: IContentTypeReader<Mesh>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Mesh ReadType(ContentReader reader, object instance)
		{
			MediaProviders mediaProviders = reader.ContentManager.MediaProviders;
			IResourceProvider provider = mediaProviders.GetProvider<IResourceProvider>();
			MeshResource resource = provider.GetMeshResource(reader.BaseStream);
			if (resource != null)
			{
				AbstractContentManager content = reader.ContentManager;
				string dirName = content.GetDirectoryName(reader.ResourceInfo.Name);
				string textureName = content.CombinePath(dirName, resource.TextureName);
				// A texture that fails to load reaches the Mesh constructor as null, and the mesh
				// is still returned.
				var texture = reader.ContentManager.Load<Texture2D>(textureName);
				return new Mesh(texture, resource.PrimitiveType, resource.Indices, resource.Vertices, resource.Frames);
			}
			return null;
		}
	}
}
