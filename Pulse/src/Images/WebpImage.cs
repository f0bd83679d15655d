/*
 * Decodes WebP through libwebp. The whole stream is copied into a byte array, a decoder config is
 * allocated in native memory, and the output colorspace and optional scaling are set. WebPDecode
 * then fills a native pixel buffer held by the config; GetData returns that buffer, and Dispose
 * frees it together with the config.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Pulse.Graphics;

namespace Pulse.Images
{
	public class WebpImage : Image
	{
		private readonly int _width;
        private readonly int _height;
        private readonly SurfaceFormat _format;
		private readonly unsafe Internal.NativeBindings.WebP.WebPDecoderConfig* _config;

		public static bool IsCompatible(Stream st)
		{
			// Only the four-byte RIFF tag is checked, read from the start of the stream.
			st.Seek(0, SeekOrigin.Begin);
			var check = new byte[]{(byte)'R',(byte)'I',(byte)'F',(byte)'F'};
			for(int i=0;i<4;i++)
			{
				if(st.ReadByte()!=check[i])
					return false;
			}
			return true;
		}

		/// <summary>
		/// Decodes the whole stream at once to premultiplied RGBA (BGRA when flags ask for
		/// Rgba88882Bgra8888), scaled to option's output size when option.Scale is set.
		/// </summary>
		public unsafe WebpImage(Stream stream, ImageOption option, ImageConversionFlags flags)
		{
			byte[] data;
			using (var memory = new MemoryStream())
			{
				stream.CopyTo(memory);
				data = memory.ToArray();
			}

			_config = (Internal.NativeBindings.WebP.WebPDecoderConfig*)Marshal.AllocHGlobal(sizeof(Internal.NativeBindings.WebP.WebPDecoderConfig));
			// A zero result means the loaded library rejected the ABI version, so the config is
			// freed before throwing.
			if (Internal.NativeBindings.WebP.LibWebP.WebPInitDecoderConfigInternal(_config, Internal.NativeBindings.WebP.LibWebP.DecoderAbiVersion) == 0)
			{
				Marshal.FreeHGlobal((IntPtr)_config);
				throw new NotSupportedException("libwebp does not match the decoder ABI");
			}

			bool bgra = (flags & ImageConversionFlags.Rgba88882Bgra8888) != 0;
			_config->output.colorspace = bgra ? Internal.NativeBindings.WebP.WEBP_CSP_MODE.MODE_bgrA : Internal.NativeBindings.WebP.WEBP_CSP_MODE.MODE_rgbA;
			_format = bgra ? SurfaceFormat.Bgra8888 : SurfaceFormat.Rgba8888;

			// Scaling is applied only when both sizes are positive; otherwise the image keeps its
			// encoded size.
			if (option.Scale && option.OutWidth > 0 && option.OutHeight > 0)
			{
				_config->options.use_scaling = 1;
				_config->options.scaled_width = option.OutWidth;
				_config->options.scaled_height = option.OutHeight;
			}

			Internal.NativeBindings.WebP.VP8StatusCode status;
			// The array is pinned only for the decode call, which writes into the config's own
			// output buffer.
			fixed (byte* bytes = data)
			{
				status = Internal.NativeBindings.WebP.LibWebP.WebPDecode(bytes, (nuint)data.Length, _config);
			}

			if (status != Internal.NativeBindings.WebP.VP8StatusCode.VP8_STATUS_OK)
			{
				// On failure, both the partial output and the config are released before the
				// exception leaves the constructor.
				Internal.NativeBindings.WebP.LibWebP.WebPFreeDecBuffer(&_config->output);
				Marshal.FreeHGlobal((IntPtr)_config);
				throw new InvalidDataException("WebP decoding failed: " + status);
			}

			// These are read from the decoder output, so when scaling is on they report the scaled
			// size.
			_width = _config->output.width;
			_height = _config->output.height;
		}

		protected override unsafe void Dispose(bool disposing)
		{
			// The decoded pixels are native memory, freed on either path.
			Internal.NativeBindings.WebP.LibWebP.WebPFreeDecBuffer(&_config->output);
			Marshal.FreeHGlobal((IntPtr)_config);

			base.Dispose(disposing);
		}

		public override bool PremultipliedAlpha
		{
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
