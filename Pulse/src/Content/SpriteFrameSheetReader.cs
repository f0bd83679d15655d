/*
 * Builds a sprite frame sheet from a resource that describes one texture and its frames. The
 * texture path is resolved next to the sheet's own resource name. ReadTexture instead turns a
 * whole decoded image into a sheet.
 */
namespace Pulse.Content
{
	public class SpriteFrameSheetReader : IContentTypeReader<Graphics.SpriteFrameSheet>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Graphics.SpriteFrameSheet ReadType(ContentReader reader, object instance)
		{
			var provider = reader.ContentManager.MediaProviders;
			var resourceProvider = provider.GetProvider<Media.IResourceProvider>();
			var resource = resourceProvider.GetSpriteResource(reader.BaseStream);

			if (resource != null)
			{
				var frameResources = resource.Frames;
				var contentManager = reader.ContentManager;
				var resourcePath = contentManager.GetDirectoryName(reader.ResourceInfo.Name);
				var texturePath = contentManager.CombinePath(resourcePath, resource.TextureName);
				var texture = reader.ContentManager.Load<Graphics.Texture2D>(texturePath, null);

				// Without a texture, no frames are built and the method falls through to return
				// null.
				if (texture != null)
				{
					var frames = new Graphics.SpriteFrame[frameResources.Length];

					for (int i = 0; i < frameResources.Length; i++)
					{
						var frameResource = frameResources[i];

						// A zero nine-patch means a plain frame; any other value builds a
						// NinePatchFrame that carries the nine-patch data.
						if (frameResource.NinePatch.IsZero)
						{
							frames[i] = new Graphics.SpriteFrame(
								texture,
								frameResource.SourceRectangle,
								frameResource.Offset,
								frameResource.Dimension);
						}
						else
						{
							frames[i] = new Graphics.NinePatchFrame(
								texture,
								frameResource.SourceRectangle,
								frameResource.Offset,
								frameResource.Dimension,
								frameResource.NinePatch);
						}
					}

					return new Graphics.SpriteFrameSheet(texture, frames);
				}
			}

			return null;
		}

		/// <summary>
		/// Decodes the image, creates a texture from it and wraps it with SpriteFrameSheet.Create.
		/// It returns null when the provider or the texture is null.
		/// </summary>
		public static Graphics.SpriteFrameSheet ReadTexture(
			System.IO.Stream stream,
			Media.IImageProvider provider,
			Platform.IPlatform platform)
		{
			Graphics.SpriteFrameSheet sheet = null;

			if (provider != null)
			{
				using (var image = provider.Decode(stream))
				{
					var texture = TextureReader.ReadTexture(image, platform);
					if (texture != null)
					{
						sheet = Graphics.SpriteFrameSheet.Create(texture);
					}
				}
			}

			return sheet;
		}
	}
}
