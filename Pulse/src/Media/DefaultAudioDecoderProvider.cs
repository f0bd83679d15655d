/*
 * Picks an audio decoder by probing the stream, trying Ogg Vorbis first and then WAV, and returns
 * null when neither matches. The stream is rewound before each probe and before it goes to a
 * decoder, so it must support seeking.
 */
using System.IO;
using Pulse.Audio;
using Pulse.Audio.Ogg;
using Pulse.Audio.Wav;

namespace Pulse.Media
{
	public class DefaultAudioDecoderProvider : IAudioDecoderProvider
	{
		#region IAudioDecoderProvider implementation

		public IAudioDecoder GetAudioDecoder (Stream stream)
		{
			stream.Seek(0L, SeekOrigin.Begin);
			if(OggVorbisDecoder.IsCompatible(stream))
			{
				stream.Seek(0L, SeekOrigin.Begin);
				return new OggVorbisDecoder(stream);
			}
			stream.Seek(0L, SeekOrigin.Begin);
			if(WavAudioDecoder.IsCompatible(stream))
			{
				stream.Seek(0L, SeekOrigin.Begin);
				return new WavAudioDecoder(stream);
			}
            
            return null;
		}

		#endregion
	}
}
