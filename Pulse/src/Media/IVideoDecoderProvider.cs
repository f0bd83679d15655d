/*
 * Creates a video decoder that reads from a given stream.
 */
using System.IO;
using Pulse.Video;

namespace Pulse.Media;

public interface IVideoDecoderProvider
{
	IVideoDecoder GetVideoDecoder(Stream stream);
}
