/*
 * Creates an audio decoder that reads from a given stream.
 */
using System.IO;
using Pulse.Audio;

namespace Pulse.Media;

public interface IAudioDecoderProvider
{
	IAudioDecoder GetAudioDecoder(Stream stream);
}
