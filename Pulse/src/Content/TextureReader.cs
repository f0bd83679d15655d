/*
 * Turns image streams into Texture2D objects. It decodes through the image provider and runs
 * texture creation or data upload through ContextMarshaller with the game-thread environment.
 */
namespace Pulse.Content
{
	public class TextureReader : IContentTypeReader<Graphics.Texture2D>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public Graphics.Texture2D ReadType(ContentReader reader, object instance)
		{
			var platform = reader.ContentManager.Platform;

			Graphics.Texture2D texture;
			var mediaProviders = reader.ContentManager.MediaProviders;
			var imageProvider = mediaProviders.GetProvider<Media.IImageProvider>();

			// With no instance a new texture is created. Otherwise the decoded pixels are written
			// into the given instance, which is cast with 'as' to Texture2D.
			if (instance == null)
				texture = ReadTexture(reader.BaseStream, imageProvider, platform);
			else texture = ReadTexture(reader.BaseStream, imageProvider, platform.GameThreadEnvironment, instance as Graphics.Texture2D);

			return texture;
		}

		private static Graphics.Texture2D ReadTexture(System.IO.Stream stream, Media.IImageProvider provider, IThreadEnvironment threadEnv, Graphics.Texture2D instance)
		{
			if (provider != null)
			{
				using (var image = provider.Decode(stream))
				{
					if (image != null)
					{
						var data = image.GetData();
						// SetData is routed through the marshaller for the game-thread
						// environment.
						ContextMarshaller.Marshal(threadEnv, () => instance.SetData(data));
					}
				}
			}

			// The instance is returned even when decoding produced no image.
			return instance;
		}

		public static Graphics.Texture2D ReadTexture(System.IO.Stream stream, Media.IImageProvider provider, Platform.IPlatform platform)
		{
			Graphics.Texture2D texture = null;

			if (provider != null)
			{
				using (var image = provider.Decode(stream))
				{
					texture = ReadTexture(image, platform);
				}
			}

			return texture;
		}

		public static Graphics.Texture2D ReadTexture(Images.Image image, Platform.IPlatform platform)
		{
			Graphics.Texture2D texture = null;

			if (image != null)
			{
				var width = image.GetWidth();
				var height = image.GetHeight();
				// Size, pixels, format and alpha mode are read before marshalling, so the delegate
				// captures plain values.
				var data = image.GetData();
				var format = image.GetFormat();
				var premultAlpha = image.PremultipliedAlpha;
				var environment = platform.GameThreadEnvironment;

				ContextMarshaller.Marshal(environment, () =>
				{
					var graphicsDevice = platform.GraphicsDevice;
					texture = graphicsDevice.CreateTexture<Graphics.Texture2D>(format, width, height, premultAlpha, data);
				});
			}

			return texture;
		}
	}
}
