/*
 * Base for decoded images, exposing format, size, alpha mode and a pointer to the pixel data. It
 * also offers signature checks that rewind the stream and compare its first bytes with a format's
 * magic.
 */
using System;
using System.IO;

namespace Pulse.Images
{
	public abstract class Image : DisposableResource
	{
		public abstract bool PremultipliedAlpha { get; }

		public abstract Graphics.SurfaceFormat GetFormat();

		public abstract int GetWidth();

		public abstract int GetHeight();

		public abstract IntPtr GetData();

		public static bool GifCompatible(Stream st)
		{
			// Each check leaves the stream just past the bytes it read, so callers must seek again
			// before decoding.
			st.Seek(0, SeekOrigin.Begin);
			var check = new byte[]{(byte)'G',(byte)'I',(byte)'F'};
			for(int i=0;i<3;i++)
			{
				// ReadByte returns -1 at end of stream, which matches no byte, so a stream shorter
				// than the signature fails.
				if(st.ReadByte()!=check[i])
					return false;
			}
			return true;
		}

		public static bool JpegCompatible(Stream st)
		{
			st.Seek(0, SeekOrigin.Begin);
			bool compatible = true;
			var check = new byte[]{0xFF,0xD8};
			for(int i=0;i<2;i++)
			{
				// Once one byte mismatches, the short-circuit skips the remaining reads.
				compatible = compatible && st.ReadByte() == check[i];
			}
			return compatible;
		}

		public static bool PngCompatible(Stream st)
		{
			st.Seek(0, SeekOrigin.Begin);
			bool compatible = true;
			var check = new byte[]{137, 80, 78, 71, 13, 10, 26, 10};
			for(int i=0;i<8;i++)
			{
				compatible = compatible && st.ReadByte()==check[i];
			}
			return compatible;
		}
	}
}
