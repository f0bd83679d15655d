using System;
using System.Collections.Generic;
using Pulse.Platform;

namespace Pulse.Media
{
	/// <summary>
	/// The decoders and parsers the content readers use, one per provider interface
	/// (IImageProvider, IFontProvider, IAudioDecoderProvider, IVideoDecoderProvider,
	/// IResourceProvider).
	/// </summary>
	public class MediaProviders
	{
		private readonly Dictionary<Type, object> _providers = new Dictionary<Type, object>();

		/// <summary>
		/// Null when no provider of that interface is set.
		/// </summary>
		public T GetProvider<T>() where T : class
		{
			lock (_providers)
			{
				object provider;
				_providers.TryGetValue(typeof(T), out provider);
				return provider as T;
			}
		}

		protected void SetProvider<T>(T provider) where T : class
		{
			lock (_providers)
			{
				_providers[typeof(T)] = provider;
			}
		}
	}

	/// <summary>
	/// Takes what the platform offers (e.g. the Android image decoder) and the engine's own
	/// providers for the rest.
	/// </summary>
	public class DefaultMediaProviders : MediaProviders
	{
		public DefaultMediaProviders(IPlatform platform)
		{
			SetProvider(FromPlatform<IImageProvider>(platform) ?? new DefaultImageProvider());
			SetProvider(FromPlatform<IFontProvider>(platform) ?? new DefaultFontProvider());
			SetProvider(FromPlatform<IAudioDecoderProvider>(platform) ?? new DefaultAudioDecoderProvider());
			SetProvider(FromPlatform<IVideoDecoderProvider>(platform) ?? new DefaultVideoDecoderProvider());
			SetProvider(FromPlatform<IResourceProvider>(platform) ?? new DefaultResourceProvider());
		}

		private static T FromPlatform<T>(IPlatform platform) where T : class
		{
			return platform.GetMediaProvider(typeof(T)) as T;
		}
	}
}
