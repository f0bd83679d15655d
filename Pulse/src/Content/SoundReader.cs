/*
 * Decodes a sound stream fully into PCM bytes and wraps them with the decoder's format in a
 * SoundResource for the platform's audio device.
 */
namespace Pulse.Content
{
	public class SoundReader : IContentTypeReader<Audio.SoundResource>
	{
		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}

		public virtual Audio.SoundResource ReadType(ContentReader reader, object instance)
		{
			var platform = reader.ContentManager.Platform;
			var provider = reader.ContentManager.MediaProviders.GetProvider<Media.IAudioDecoderProvider>();

			using (var decoder = provider.GetAudioDecoder(reader.BaseStream))
				return ReadSound(decoder, platform.AudioDevice);
		}

		public static Audio.SoundResource ReadSound(
			Audio.IAudioDecoder decoder,
			Audio.AudioDevice audioDevice)
		{
			if (decoder != null)
			{
				// The buffer is sized from PcmLength, and the read length is cast to int for the
				// Read call.
				var pcm = new byte[decoder.PcmLength];
				var format = decoder.Format;
				decoder.Read(pcm, 0, (int)decoder.PcmLength);
				return new Audio.SoundResource(audioDevice, format, pcm);
			}

			return null;
		}
	}
}
