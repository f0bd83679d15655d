using System.IO;
using Pulse.Video;
using Pulse.Video.VpxDecoder;

namespace Pulse.Media
{
	public class DefaultVideoDecoderProvider : IVideoDecoderProvider
	{
		/// <summary>
		/// WebM/VP8 streams (EBML header) get the libvpx decoder; anything else gives null. The
		/// stream must be seekable.
		/// </summary>
		public IVideoDecoder GetVideoDecoder(Stream stream)
		{
			stream.Seek(0L, SeekOrigin.Begin);
			if (VpxVideoDecoder.IsCompatible(stream))
			{
				stream.Seek(0L, SeekOrigin.Begin);
				return new VpxVideoDecoder(stream);
			}

			return null;
		}
	}
}
