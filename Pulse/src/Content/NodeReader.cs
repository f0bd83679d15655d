/*
 * Builds a scene node tree from a SceneResource read from the same stream. The scene builder gets
 * a wrapper rooted at the scene file's directory, so relative names resolve there first.
 */
using Pulse.Resource.SceneJson;
using Pulse.Scene;
using Pulse.Scene.Builders;

namespace Pulse.Content
{
	public class NodeReader : IContentTypeReader<Node>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Node ReadType(ContentReader reader, object instance)
		{
			Node node = null;
			var sceneResource = reader.ContentManager.Load<SceneResource>(reader.ResourceInfo.Name, reader.BaseStream);
			if (sceneResource != null)
			{
				string dirName = reader.ContentManager.GetDirectoryName(reader.ResourceInfo.Name);
				var content = new ContentManagerWraper(reader.ContentManager, dirName);

				var builder = new SceneBuilder(reader.ContentManager.Game, content);
				node = builder.BuildScene<Node>(sceneResource);
				// LoadFromStream checks CachingAllowed only after this method returns, so the node
				// is never cached and each load builds a new tree.
				reader.ResourceInfo.DisableCaching();
			}

			return node;
		}
	}
}
