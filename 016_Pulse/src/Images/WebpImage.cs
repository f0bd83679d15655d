using System;
using System.IO;
using Pulse.Graphics;

namespace Pulse.Images
{
	/// <summary>
	/// WebP-backed image; pixels are read from the decoder's RGBA output buffer.
	/// </summary>
	public class WebpImage : Image
	{
		private readonly int _width;
        private readonly int _height;
        private readonly SurfaceFormat _format;
		private readonly unsafe Internal.NativeBindings.WebP.WebPDecoderConfig* _config;

		/// <summary>
		/// Only checks for a RIFF container header; WebP is not confirmed.
		/// </summary>
		public static bool IsCompatible(Stream st)
		{
			st.Seek(0, SeekOrigin.Begin);
			var check = new byte[]{(byte)'R',(byte)'I',(byte)'F',(byte)'F'};
			for(int i=0;i<4;i++)
			{
				if(st.ReadByte()!=check[i])
					return false;
			}
			return true;
		}

		public override bool PremultipliedAlpha
		{
			// Always reported as premultiplied, whatever the source.
			get { return true; }
		}

		public override SurfaceFormat GetFormat()
		{
			return _format;
		}

		public override int GetWidth()
		{
			return _width;
		}

		public override int GetHeight()
		{
			return _height;
		}

		public override unsafe IntPtr GetData()
		{
			return _config->output.u.RGBA.rgba;
		}
	}
}
