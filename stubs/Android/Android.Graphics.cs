// Plain stand-in for Android.Graphics and Android.Util (Mono.Android) so the parts run without a
// device: a bitmap is an array of ARGB pixels. The stand-in has no image codecs, so decoding gives
// null (as Android does for data it cannot decode) and compressing writes nothing; a matrix is
// recorded but not applied.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Android.Runtime;
using Android.Util;

namespace Android.Graphics
{
	public enum Format
	{
		Rgba8888 = 1,
	}

	public struct Color
	{
		public Color(int r, int g, int b, int a)
		{
			R = (byte)r;
			G = (byte)g;
			B = (byte)b;
			A = (byte)a;
		}

		public byte R { get; set; }

		public byte G { get; set; }

		public byte B { get; set; }

		public byte A { get; set; }

		public static Color Black => new Color(0, 0, 0, 255);

		public static Color White => new Color(255, 255, 255, 255);

		public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;
	}

	public class Point : Java.Lang.Object
	{
		public int X;
		public int Y;

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}
	}

	public class Rect : Java.Lang.Object
	{
	}

	public class Matrix : Java.Lang.Object
	{
		public float ScaleX { get; private set; } = 1;

		public float ScaleY { get; private set; } = 1;

		public float Rotation { get; private set; }

		public bool PreScale(float sx, float sy)
		{
			ScaleX *= sx;
			ScaleY *= sy;
			return true;
		}

		public void SetRotate(float degrees)
		{
			ScaleX = ScaleY = 1;
			Rotation = degrees;
		}
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		readonly int[] _pixels;
		GCHandle _lock;

		Bitmap(int width, int height, Config config)
		{
			Width = width;
			Height = height;
			_config = config;
			_pixels = new int[width * height];
		}

		readonly Config _config;

		public int Width { get; }

		public int Height { get; }

		public Config GetConfig() => _config;

		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);

		/// <summary>
		/// The display is ignored here, whereas Android takes the new bitmap's density from it.
		/// </summary>
		public static Bitmap CreateBitmap(DisplayMetrics display, int width, int height, Config config) => new Bitmap(width, height, config);

		/// <summary>Copies the region; the matrix is not applied.</summary>
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			var result = new Bitmap(width, height, source._config);
			// Unlike Android, which throws when the region leaves the source, a region past the
			// right edge reads on into the next rows; only past the array's end does Array.Copy
			// throw.
			for (var row = 0; row < height; row++)
				Array.Copy(source._pixels, (y + row) * source.Width + x, result._pixels, row * width, width);
			return result;
		}

		/// <summary>Nearest-pixel scaling; a null source gives null.</summary>
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			if (src == null)
				return null;
			if (src.Width == dstWidth && src.Height == dstHeight)
				return src;
			// The filter flag is ignored: Android filters when it is true, this stub never does.
			var result = new Bitmap(dstWidth, dstHeight, src._config);
			for (var row = 0; row < dstHeight; row++)
			for (var col = 0; col < dstWidth; col++)
				result._pixels[row * dstWidth + col] = src._pixels[row * src.Height / dstHeight * src.Width + col * src.Width / dstWidth];
			return result;
		}

		public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
		{
			for (var row = 0; row < height; row++)
				Array.Copy(pixels, offset + row * stride, _pixels, (y + row) * Width + x, width);
		}

		public IntPtr LockPixels()
		{
			if (!_lock.IsAllocated)
				_lock = GCHandle.Alloc(_pixels, GCHandleType.Pinned);
			return _lock.AddrOfPinnedObject();
		}

		public void UnlockPixels()
		{
			if (_lock.IsAllocated)
				_lock.Free();
		}

		/// <summary>The stand-in has no encoders: nothing is written and false is returned.</summary>
		public bool Compress(CompressFormat format, int quality, Stream stream) => false;

		protected override void Dispose(bool disposing)
		{
			UnlockPixels();
			base.Dispose(disposing);
		}

		public sealed class Config : Java.Lang.Object
		{
			Config()
			{
			}

			public static readonly Config Alpha8 = new Config();
			public static readonly Config Argb4444 = new Config();
			public static readonly Config Argb8888 = new Config();
			public static readonly Config Rgb565 = new Config();
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			CompressFormat()
			{
			}

			public static readonly CompressFormat Jpeg = new CompressFormat();
		}
	}

	public static class BitmapFactory
	{
		/// <summary>The stand-in has no decoders: the stream is not read, and null is returned
		/// (with bounds left at 0).</summary>
		public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts) => null;

		public class Options : Java.Lang.Object
		{
			public bool InInputShareable { get; set; }
			public bool InPurgeable { get; set; }
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int InDensity { get; set; }
			public bool InScaled { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; }

		public int HeightPixels { get; set; }

		/// <summary>Dots per inch, e.g. 480.</summary>
		public int DensityDpi { get; set; }

		public float Density { get; set; }

		public void SetToDefaults()
		{
			WidthPixels = StandInDevice.DisplayWidth;
			HeightPixels = StandInDevice.DisplayHeight;
			DensityDpi = StandInDevice.DensityDpi;
			Density = StandInDevice.DensityDpi / 160f;
		}

		internal static DisplayMetrics ForDisplay()
		{
			var metrics = new DisplayMetrics();
			metrics.SetToDefaults();
			return metrics;
		}
	}
}
