/*
 * Builds a texture sheet whose frames can each use a different texture. Each texture name is
 * resolved against the directory of the sheet's resource name and loaded through the content
 * manager.
 */
namespace Pulse.Content
{
	public class TextureSheetReader : IContentTypeReader<Graphics.TextureSheet>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Graphics.TextureSheet ReadType(ContentReader reader, object instance)
		{
			var provider = reader.ContentManager.MediaProviders;
			var resourceProvider = provider.GetProvider<Media.IResourceProvider>();
			var resource = resourceProvider.GetTextureSheet(reader.BaseStream);

			if (resource != null)
			{
				var frameResources = resource.TextureFrames;
				var contentManager = reader.ContentManager;
				var rootDirectory = contentManager.GetDirectoryName(reader.ResourceInfo.Name);
				var frames = new Graphics.TextureFrame[frameResources.Length];

				for (int i = 0; i < frameResources.Length; i++)
				{
					var frameResource = frameResources[i];
					// The path is combined per frame, so frames in one sheet may point at
					// different texture files.
					var texturePath = contentManager.CombinePath(rootDirectory, frameResource.TextureName);
					var texture = reader.ContentManager.Load<Graphics.Texture2D>(texturePath, null);

					frames[i] = new Graphics.TextureFrame(texture, frameResource.SourceFrame);
				}

				return new Graphics.TextureSheet(frames);
			}

			return null;
		}
	}
}
