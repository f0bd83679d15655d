/*
 * Decodes a PVR texture stream. The header is marshalled from the stream, its packed pixel-format
 * value is mapped to a SurfaceFormat, metadata is skipped, and the pixels are read into a pinned
 * managed array. Conversion flags can then rewrite 16-bit formats in place, keeping the pinned
 * array, or into a new native Rgba8888 block, after which the pin is released. Dispose relies on
 * that split.
 */
using System;
using Pulse.Graphics;
using System.Runtime.InteropServices;
using System.IO;

namespace Pulse.Images
{
	public sealed class PvrImage : Image
	{
		/// <summary>
		/// Kept for the object's lifetime, since width, height and the premultiplied flag are read
		/// from it on demand.
		/// </summary>
		PvrHeader _header;

		/// <summary>
		/// Stays allocated while the pixels live in the managed array, and is freed once a
		/// conversion moves them to native memory.
		/// </summary>
		private GCHandle _handle;
		readonly IntPtr _dataPointer;
		private readonly SurfaceFormat _format;

		public static Image CreateImage(Stream st, ImageOption option, ImageConversionFlags flags)
		{
			return new PvrImage(st, option, flags);
		}

		public PvrImage(Stream st, ImageOption option, ImageConversionFlags flags)
		{
			_header = ReadHeader(st);
			// The bound lets width × height × 4 fit in an int. For example, 32768 × 16384 =
			// 536870912 exceeds int.MaxValue / 4 = 536870911, so it is rejected.
			if (_header.width == 0 || _header.height == 0 ||
			    _header.width * (ulong)_header.height > int.MaxValue / 4)
				throw new InvalidDataException("Invalid PVR image dimensions.");
			_format = ParseFormat();
			if (_header.metadata_size != 0)
			{
				// The metadata is read and discarded rather than sought past, so streams that
				// cannot seek also work.
				SkipBytes(st, _header.metadata_size);
			}

			var size = Texture.SurfaceSize(GetFormat(), (int)_header.width, (int)_header.height);
			if (size <= 0)
				throw new InvalidDataException("Invalid PVR image size.");
			var data = new byte[size];

			// The stream must supply the full size, or EndOfStreamException is thrown.
			ReadBytes(st, data, size);

			_handle = GCHandle.Alloc(data, GCHandleType.Pinned);
			_dataPointer = _handle.AddrOfPinnedObject();

			switch(_format)
			{
				case SurfaceFormat.Argb4444:
				if((flags & ImageConversionFlags.Argb44442Rgba8888)!=0)
				{
					// The converted block comes from AllocHGlobal; freeing the handle only unpins
					// the managed array, which is no longer used.
					this._dataPointer = SwizzlingTools.ConvertArgb4444ToRgba8888(_dataPointer, (int)_header.width, (int)_header.height);
					this._format = SurfaceFormat.Rgba8888;
					_handle.Free();
				}
				break;

				case SurfaceFormat.Rgba4444:
				if((flags & ImageConversionFlags.Rgba44442Argb4444)!=0)
				{
					// In-place swap keeps the pinned buffer; when it is done, the 8888 conversion
					// is skipped because the data no longer has the Rgba4444 layout.
					SwizzlingTools.ConvertRgba4444ToArgb4444Inplace(_dataPointer, (int)_header.width, (int)_header.height);
					_format = SurfaceFormat.Argb4444;
				}
				else if((flags & ImageConversionFlags.Rgba44442Rgba8888)!=0)
				{
					this._dataPointer = SwizzlingTools.ConvertRgba4444ToRgba8888(_dataPointer, (int)_header.width, (int)_header.height);
					this._format = SurfaceFormat.Rgba8888;
					_handle.Free();
				}
				break;

				case SurfaceFormat.Rgb565:
				if((flags & ImageConversionFlags.Rgb5652Rgba8888)!=0)
				{
					this._dataPointer = SwizzlingTools.ConvertRgb565ToRgba8888(_dataPointer, (int)_header.width, (int)_header.height);
					this._format = SurfaceFormat.Rgba8888;
					_handle.Free();
				}
				break;
				
				case SurfaceFormat.Rgba5551:
				if((flags & ImageConversionFlags.Rgba55512Argb1555)!=0)
				{
					SwizzlingTools.ConvertRgba5551ToArgb1555Inplace(_dataPointer, (int)_header.width, (int)_header.height);
					_format = SurfaceFormat.Argb1555;
				}
				else if((flags & ImageConversionFlags.Rgba55512Rgba8888)!=0)
				{
					this._dataPointer = SwizzlingTools.ConvertRgba5551ToRgba8888(_dataPointer, (int)_header.width, (int)_header.height);
					this._format = SurfaceFormat.Rgba8888;
					_handle.Free();
				}
				break;
			}
		}

		/// <summary>
		/// Reads the header from the stream's current position and compares its version field; the
		/// stream is left positioned after the header.
		/// </summary>
		public static bool IsCompatible(Stream st)
		{
			return ReadHeader(st).version == 0x03525650;
		}

		public override bool PremultipliedAlpha
		{
			// Bit mask 2 in the header flags marks premultiplied alpha.
			get	{ return (_header.flags & PremultipliedAlphaMask)!=0; }
		}

		public override SurfaceFormat GetFormat()
		{
			return _format;
		}

		public override int GetWidth()
		{
			return (int)_header.width;
		}

		public override int GetHeight()
		{
			return (int)_header.height;
		}

		public override IntPtr GetData()
		{
			return _dataPointer;
		}

		private const ulong PremultipliedAlphaMask = 2UL;

		/// <summary>
		/// When any of these upper 32 bits are set, the value describes channels directly; when all
		/// are zero, the lower half is a PvrPixelFormat code.
		/// </summary>
		private const ulong FormatMask = 0xFFFFFFFF00000000;
		//Texture format Flag Mask
		private const ulong Rgba8888 = 578721384203708274UL;
		private const ulong Bgra8888 = 578721384204756834UL;
		private const ulong Rgb888 = 2260630272894834UL;
		private const ulong Rgba4444 = 289360692918773618UL;

		private const ulong Argb4444 = 289360692935881313UL;
		private const ulong Rgb565 = 1413993434605426UL;
		private const ulong Rgba5551 = 73470489588295538UL;
		private const ulong Argb1555 = 361700848577245793UL;
		private const ulong A8 = 34359738465UL;
		private const ulong La8 = 8830452785516UL;
		private const ulong L8 = 34359738476UL;

		private SurfaceFormat ParseFormat()
		{
			// A value that matches no case falls back to Rgb888.
			var format = SurfaceFormat.Rgb888;

			// The second format word becomes the high 32 bits and the first word the low 32, the
			// same layout as the constants above.
			ulong flag = ((ulong)_header.pixels_format2) << 32 | _header.pixels_format;

			if((flag & FormatMask)!=0)
			{
				switch(flag)
				{
					case Rgba8888:
						format = SurfaceFormat.Rgba8888;
						break;
					case Bgra8888:
						format = SurfaceFormat.Bgra8888;
						break;
					case Rgb888:
						format = SurfaceFormat.Rgb888;
						break;

					case Rgb565:
						format = SurfaceFormat.Rgb565;
						break;

					case Rgba4444:
						format = SurfaceFormat.Rgba4444;
						break;
					case Argb4444:
						format = SurfaceFormat.Argb4444;
						break;

					case Rgba5551:
						format = SurfaceFormat.Rgba5551;
						break;

					case Argb1555:
						format = SurfaceFormat.Argb1555;
						break;

					case La8:
						format = SurfaceFormat.LuminanceAlpha;
					break;
					
					case A8:
						format = SurfaceFormat.Alpha;
					break;
					
					case L8:
						format = SurfaceFormat.Luminance;
					break;
				}
			}
			else
			{
				var pixelFormat = (PvrPixelFormat)flag;
				switch(pixelFormat)
				{
					case PvrPixelFormat.RgbPvrtc2:
					format = SurfaceFormat.RgbPvrtc2;
					break;
					
					case PvrPixelFormat.RgbaPvrtc2:
					format = SurfaceFormat.RgbaPvrtc2;
					break;
					
					case PvrPixelFormat.RgbPvrtc4:
					format = SurfaceFormat.RgbPvrtc4;
					break;

					case PvrPixelFormat.RgbaPvrtc4:
					format = SurfaceFormat.RgbaPvrtc4;
					break;
				}
			}

			return format;
		}

		private static void ReadBytes(Stream st, byte[] buffer, int count)
		{
			int offset = 0;
			// Stream.Read may return fewer bytes than requested, so the loop continues until count
			// bytes are in; a zero return means the stream ended early.
			while (offset < count)
			{
				var read = st.Read(buffer, offset, count - offset);
				if (read <= 0)
					throw new EndOfStreamException();
				offset += read;
			}
		}

		private static void SkipBytes(Stream st, long count)
		{
			var buffer = new byte[4096];
			while (count > 0)
			{
				// Example: skipping 10000 bytes takes reads of 4096, 4096 and 1808 when each read
				// fills its request.
				var read = st.Read(buffer, 0, (int)Math.Min(count, buffer.Length));
				if (read <= 0)
					throw new EndOfStreamException();
				count -= read;
			}
		}

		private static PvrHeader ReadHeader(Stream st)
		{
			// Reads exactly the marshalled size of PvrHeader and converts those bytes through a
			// temporary pin.
			var psize = Marshal.SizeOf(typeof(PvrHeader));
			var data = new byte[psize];
			st.Read(data, 0, psize);
			var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
			var header = (PvrHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(PvrHeader));
			handle.Free();
			return header;
		}

		protected override void Dispose(bool disposing)
		{
			// A live pin means the data is still the managed array; otherwise a conversion
			// replaced it with an AllocHGlobal block, which is freed here.
			if(_handle.IsAllocated)
				_handle.Free();
			else
				Marshal.FreeHGlobal(_dataPointer);
			base.Dispose(disposing);
		}
	}
}
