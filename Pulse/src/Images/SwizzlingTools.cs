/*
 * Converts 16-bit pixel layouts. The Rgba8888 converters write into a new AllocHGlobal block that
 * the caller must free with FreeHGlobal, while the Inplace variants rewrite the source buffer.
 * Every loop walks width × height 16-bit pixels, so the source must hold at least that many.
 */
using System;
using System.Runtime.InteropServices;
using Pulse.Graphics;

namespace Pulse.Images
{
	class SwizzlingTools
	{
		public static IntPtr ConvertRgb565ToRgba8888(IntPtr srcBuffer, int width, int height)
		{
			var dataSize = Texture.SurfaceSize(SurfaceFormat.Rgba8888, width, height);
			var dataPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(dataSize);

			unsafe
			{
				var src = (short*)srcBuffer;
				// Each 32-bit write puts red in the low byte, so on a little-endian machine the
				// bytes land in R, G, B, A order.
				var dst = (int*)dataPtr;
				for (int i = 0; i < width * height; i++)
				{
					var pixel = src[i];
					var red = pixel & 0xf800;
					// The five red bits fill bits 3–7 and their top three bits repeat in bits 0–2,
					// so 0x1F maps to 0xFF and 0 stays 0.
					red = (red >> 8) | (red >> 13);
					var green = pixel & 0x07e0;
					green = ((green >> 3) | (green >> 9)) << 8;
					var blue = pixel & 0x001f;
					blue = ((blue << 3) | (blue >> 2)) << 16;
					dst[i] = red | green | blue | unchecked((int)0xff000000);
				}
			}

			return dataPtr;
		}

		public static IntPtr ConvertRgba4444ToRgba8888(IntPtr srcBuffer, int width, int height)
		{
			var dataSize = Texture.SurfaceSize(SurfaceFormat.Rgba8888, width, height);
			var dataPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(dataSize);

			unsafe
			{
				var src = (short*)srcBuffer;
				var dst = (int*)dataPtr;
				for (int i = 0; i < width * height; i++)
				{
					var pixel = src[i];
					// Multiplying a 4-bit value by 17 repeats it in both nibbles; for example, 0xF
					// becomes 0xFF and 0x8 becomes 0x88.
					var red = ((pixel >> 12) & 0xf) * 17;
					var green = ((pixel >> 8) & 0xf) * 17 << 8;
					var blue = ((pixel >> 4) & 0xf) * 17 << 16;
					var alpha = ((pixel >> 0) & 0xf) * 17 << 24;
					dst[i] = red | green | blue | alpha;
				}
			}

			return dataPtr;
		}

		public static IntPtr ConvertArgb4444ToRgba8888(IntPtr srcBuffer, int width, int height)
		{
			var dataSize = Texture.SurfaceSize(SurfaceFormat.Rgba8888, width, height);
			var dataPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(dataSize);

			unsafe
			{
				var src = (short*)srcBuffer;
				var dst = (int*)dataPtr;
				for (int i = 0; i < width * height; i++)
				{
					var pixel = src[i];
					var alpha = ((pixel >> 12) & 0xf) * 17 << 24;
					var red = ((pixel >> 8) & 0xf) * 17;
					var green = ((pixel >> 4) & 0xf) * 17 << 8;
					var blue = ((pixel >> 0) & 0xf) * 17 << 16;
					dst[i] = red | green | blue | alpha;
				}
			}

			return dataPtr;
		}

		public static void ConvertRgba5551ToArgb1555Inplace(IntPtr srcBuffer, int width, int height)
		{
			unsafe
			{
				var src = (short*)srcBuffer;
				for (int i = 0; i < width * height; i++)
				{
					var pixel = src[i];
					// Shifts the fifteen color bits down by one and moves the alpha bit to the
					// top; for example, 0xF801 becomes 0xFC00.
					pixel = (short)((pixel >> 1 & 0x7fff) | (pixel << 15));
					src[i] = pixel;
				}
			}
		}

		public static void ConvertRgba4444ToArgb4444Inplace(IntPtr srcBuffer, int width, int height)
		{
			unsafe
			{
				var src = (short*)srcBuffer;
				for (int i = 0; i < width * height; i++)
				{
					var pixel = src[i];
					// The low alpha nibble moves to the top, and the other three nibbles shift
					// down by four.
					pixel = (short)((pixel >> 4 & 0xfff) | (pixel << 12));
					src[i] = pixel;
				}
			}
		}

		public static IntPtr ConvertRgba5551ToRgba8888(IntPtr srcBuffer, int width, int height)
		{
			var dataSize = Texture.SurfaceSize(SurfaceFormat.Rgba8888, width, height);
			var dataPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(dataSize);

			unsafe
			{
				var src = (short*)srcBuffer;
				var dst = (int*)dataPtr;
				for (int i = 0; i < width * height; i++)
				{
					var pixel = src[i];
					var red = pixel & 0xf800;
					red = (red >> 8) | (red >> 13);
					var green = pixel & 0x07c0;
					// The five green bits land in bits 11–15, and the mask keeps the copy of their
					// top three bits in bits 8–10.
					green = ((green << 5) | green) & 0x0000ff00;
					var blue = pixel & 0x003e;
					blue = ((blue << 18) | (blue << 13)) & 0x00ff0000;
					// The single alpha bit becomes either 0 or 0xFF.
					var alpha = (pixel & 0x0001) * 0xff << 24;
					dst[i] = red | green | blue | alpha;
				}
			}

			return dataPtr;
		}
	}
}
