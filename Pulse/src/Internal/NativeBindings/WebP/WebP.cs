/*
 * Declares structs laid out for libwebp's advanced decoding API and imports the three calls that
 * use them. A decode runs in order: WebPInitDecoderConfigInternal with DecoderAbiVersion prepares
 * a WebPDecoderConfig, the caller picks output.colorspace and options, WebPDecode writes the image
 * into output, and WebPFreeDecBuffer releases what libwebp allocated. The structs are passed by
 * pointer, so their size and field order must match the native ones.
 */
using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.WebP;

public enum WEBP_CSP_MODE
{
	MODE_RGB = 0,
	MODE_RGBA = 1,
	MODE_BGR = 2,
	MODE_BGRA = 3,
	MODE_ARGB = 4,
	MODE_RGBA_4444 = 5,
	MODE_RGB_565 = 6,
	/// <summary>
	/// Lower-case letters mark premultiplied-alpha variants in libwebp; for example, rgbA is RGBA
	/// with each color already scaled by alpha.
	/// </summary>
	MODE_rgbA = 7,
	MODE_bgrA = 8,
	MODE_Argb = 9,
	MODE_rgbA_4444 = 10,
	/// <summary>
	/// Modes from MODE_YUV onward use the YUVA arm of the output union, and every lower mode uses
	/// the RGBA arm.
	/// </summary>
	MODE_YUV = 11,
	MODE_YUVA = 12,
	MODE_LAST = 13
}

public enum VP8StatusCode
{
	VP8_STATUS_OK = 0,
	VP8_STATUS_OUT_OF_MEMORY = 1,
	VP8_STATUS_INVALID_PARAM = 2,
	VP8_STATUS_BITSTREAM_ERROR = 3,
	VP8_STATUS_UNSUPPORTED_FEATURE = 4,
	VP8_STATUS_SUSPENDED = 5,
	VP8_STATUS_USER_ABORT = 6,
	VP8_STATUS_NOT_ENOUGH_DATA = 7
}

public unsafe struct WebPBitstreamFeatures
{
	public int width;

	public int height;

	public int has_alpha;

	public int bitstream_version;

	public int no_incremental_decoding;

	public int rotate;

	public int uv_sampling;

	/// <summary>
	/// The padding keeps the struct the same size as the native one, so any fields after it in an
	/// enclosing struct line up.
	/// </summary>
	public fixed uint pad[3];
}

public unsafe struct WebPDecBuffer
{
	public WEBP_CSP_MODE colorspace;

	public int width;

	public int height;

	/// <summary>
	/// Nonzero means the caller supplied the pixel memory through u; libwebp then neither allocates
	/// nor frees it.
	/// </summary>
	public int is_external_memory;

	public WebPDecBufferUnion u;

	public fixed uint pad[4];

	/// <summary>
	/// When libwebp allocates, the pointers in u point into memory it tracks here, so they are
	/// invalid after WebPFreeDecBuffer.
	/// </summary>
	public IntPtr private_memory;
}

/// <summary>
/// Both arms start at offset 0, as in a C union: only the arm matching output.colorspace holds
/// valid pointers.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct WebPDecBufferUnion
{
	[FieldOffset(0)]
	public WebPRGBABuffer RGBA;

	[FieldOffset(0)]
	public WebPYUVABuffer YUVA;
}

public struct WebPRGBABuffer
{
	public IntPtr rgba;

	public int stride;

	public nuint size;
}

public struct WebPYUVABuffer
{
	public IntPtr y;

	public IntPtr u;

	public IntPtr v;

	public IntPtr a;

	public int y_stride;

	public int u_stride;

	public int v_stride;

	public int a_stride;

	public nuint y_size;

	public nuint u_size;

	public nuint v_size;

	public nuint a_size;
}

public unsafe struct WebPDecoderOptions
{
	public int bypass_filtering;

	public int no_fancy_upsampling;

	public int use_cropping;

	public int crop_left;

	public int crop_top;

	public int crop_width;

	public int crop_height;

	public int use_scaling;

	public int scaled_width;

	public int scaled_height;

	public int use_threads;

	public int dithering_strength;

	public int force_rotation;

	public int no_enhancement;

	public fixed uint pad[5];
}

public struct WebPDecoderConfig
{
	public WebPBitstreamFeatures input;

	public WebPDecBuffer output;

	public WebPDecoderOptions options;
}

/// <summary>
/// libwebp's advanced decoding API, from Debian's libwebp library name.
/// </summary>
public static unsafe class LibWebP
{
    private const string WebPLibrary = "libwebp.so.7";

    /// <summary>
    /// WEBP_DECODER_ABI_VERSION of the decoder structs declared above.
    /// </summary>
    public const int DecoderAbiVersion = 0x0209;

    /// <summary>
    /// Zeroes config and checks the ABI version; 0 means the library cannot take these structs.
    /// </summary>
    [DllImport(WebPLibrary, CallingConvention = CallingConvention.Cdecl)]
    public static extern int WebPInitDecoderConfigInternal(WebPDecoderConfig* config, int version);

    /// <summary>
    /// Decodes data into config->output, in the colorspace set there, allocating the pixels.
    /// </summary>
    [DllImport(WebPLibrary, CallingConvention = CallingConvention.Cdecl)]
    public static extern VP8StatusCode WebPDecode(byte* data, nuint dataSize, WebPDecoderConfig* config);

    /// <summary>
    /// Pass &amp;config.output after a successful WebPDecode, once the pixels have been read or
    /// copied.
    /// </summary>
    [DllImport(WebPLibrary, CallingConvention = CallingConvention.Cdecl)]
    public static extern void WebPFreeDecBuffer(WebPDecBuffer* buffer);
}
