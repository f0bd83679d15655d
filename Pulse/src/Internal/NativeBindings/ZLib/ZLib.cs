/*
 * Wraps one zlib z_stream held in unmanaged memory, used either to compress or to decompress. The
 * constructor allocates the stream and fills it with zeros. A caller then runs an init method and
 * points the stream at input and output buffers with their byte counts. It calls Deflate or
 * Inflate repeatedly and finishes with the matching End method. Dispose frees only the stream
 * block, so zlib's own state must already have been released by DeflateEnd or InflateEnd.
 */
using System;
using System.Runtime.InteropServices;
using Pulse.Zlib;

namespace Pulse.Internal.NativeBindings.ZLib
{
    public class ZLib : Disposable
    {
        private readonly unsafe ZStream* _zStream;
        private const string ZlibLibrary = "libz.so.1";
        /// <summary>
        /// Passed to every init call so zlib can check the version the caller expects against its
        /// own before using the stream.
        /// </summary>
        private const string ZLibVersion = "1.2.8";
        /// <summary>
        /// 8 is Z_DEFLATED, the only compression method zlib supports.
        /// </summary>
        private const int Z_METHOD = 8;
        /// <summary>
        /// 0 is Z_DEFAULT_STRATEGY.
        /// </summary>
        private const int Z_STRATEGY = 0;
        /// <summary>
        /// 8 is zlib's default memory level.
        /// </summary>
        private const int Z_MEM_LEVEL = 8;

        public unsafe ZLib()
        {
            int zstreamSize = ZLib.SizeOfZStream;
            _zStream = (ZStream*)Marshal.AllocHGlobal(zstreamSize);

            // zlib reads zalloc, zfree and opaque at init, and null values there select its
            // default allocators, so the block must start zeroed.
            MemZero(_zStream, zstreamSize);
        }

        /// <summary>
        /// Zeroes four bytes at a time, then the leftover bytes. For length 10, remainder is 2 and
        /// length becomes 2, giving two int writes (8 bytes) and then two byte writes.
        /// </summary>
        public static unsafe void MemZero(void* pointer, int length)
        {
            int* nativeInts = (int*)pointer;
            int remainder = length & 3;
            length >>= 2;

            while (length-- > 0)
                *nativeInts++ = 0;

            byte* nativeBytes = (byte*)nativeInts;
            while (remainder-- > 0)
                *nativeBytes++ = 0;
        }


        #region Functions
        public unsafe ReturnCode DeflateInit(CompressionLevel level)
        {
            return ZLib.DeflateInit_(_zStream, level, ZLibVersion, SizeOfZStream);
        }

        public unsafe ReturnCode DeflateInit(CompressionLevel level, int windowBits)
        {
            // Fills in zlib's default method, memory level and strategy; only level and windowBits
            // come from the caller.
            return ZLib.DeflateInit2_(_zStream, level, Z_METHOD, windowBits, Z_MEM_LEVEL, Z_STRATEGY, ZLibVersion, SizeOfZStream);
        }

        public unsafe ReturnCode Deflate(FlushType flush)
        {
            return ZLib.Deflate(_zStream, flush);
        }

        public unsafe ReturnCode DeflateEnd()
        {
            return ZLib.DeflateEnd(_zStream);
        }

        public string ZlibVersion
        {
            get { return Marshal.PtrToStringAnsi(ZLib.zlibVersion()); }
        }

        /// <summary>
        /// Passed as the stream size to the init calls, so zlib can reject a struct layout that
        /// does not match its own.
        /// </summary>
        private static unsafe int SizeOfZStream = sizeof(ZStream);

        /// <summary>
        /// windowBits follows zlib's rules: 8 to 15 expects a zlib header, adding 16 (e.g. 31)
        /// expects gzip, and a negative value (e.g. -15) means raw deflate data.
        /// </summary>
        public unsafe ReturnCode InflateInit(int windowBits)
        {
            return ZLib.InflateInit2_(_zStream, windowBits, ZLibVersion, SizeOfZStream);
        }

        /// <summary>
        /// Each call consumes input from next_in and fills next_out, moving both pointers forward
        /// and lowering both counts; read the available-byte properties afterwards to see what is
        /// left.
        /// </summary>
        public unsafe ReturnCode Inflate(FlushType flush)
        {
            return ZLib.Inflate(_zStream, flush);
        }

        public unsafe ReturnCode InflateEnd()
        {
            return ZLib.InflateEnd(_zStream);
        }

        public unsafe IntPtr InBuffer
        {
            set
            {
                // zlib keeps this raw address across calls, so the buffer must stay fixed in
                // memory and alive until all its bytes are consumed.
                _zStream->next_in = value;
            }
        }

        public unsafe IntPtr OutBuffer
        {
            set
            {
                _zStream->next_out = value;
            }
        }

        public unsafe int OutAvailableBytes
        {
            get
            {
                return (int)(_zStream->avail_out);
            }

            set
            {
                _zStream->avail_out = (uint)value;
            }
        }

        public unsafe int InAvailableBytes
        {
            get
            {
                return (int)_zStream->avail_in;
            }

            set
            {
                _zStream->avail_in = (uint)value;
            }
        }
        #endregion

        [DllImport(ZlibLibrary, EntryPoint = "deflateInit_", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode DeflateInit_(ZStream* strm, CompressionLevel level, string version, int zstreamSize);

        [DllImport(ZlibLibrary, EntryPoint = "deflateInit2_", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode DeflateInit2_(ZStream* strm, CompressionLevel level, int method, int windowBits, int memLevel, int strategy, string version, int zstreamSize);

        [DllImport(ZlibLibrary, EntryPoint = "deflate", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode Deflate(ZStream* strm, FlushType flush);

        [DllImport(ZlibLibrary, EntryPoint = "deflateEnd", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode DeflateEnd(ZStream* strm);

        [DllImport(ZlibLibrary, EntryPoint = "inflateInit2_", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode InflateInit2_(ZStream* strm, int windowBits, [MarshalAs(UnmanagedType.LPStr)]string version, int zstreamSize);

        [DllImport(ZlibLibrary, EntryPoint = "inflate", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode Inflate(ZStream* strm, FlushType flush);

        [DllImport(ZlibLibrary, EntryPoint = "inflateEnd", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode InflateEnd(ZStream* strm);

        [DllImport(ZlibLibrary, EntryPoint = "inflateInit_", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe ReturnCode InflateInit_(ZStream* strm, char* version, int zstreamSize);

        [DllImport(ZlibLibrary, EntryPoint = "zlibVersion", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr zlibVersion();

        #region Cleanup

        /// <summary>
        /// Gets an error message for the specified error.
        /// </summary>
        /// <param name="error">The error</param>
        /// <returns>The zlib error message or a generic message if the error code was unknown</returns>
        public static string GetErrorMessage(ReturnCode error)
        {
            switch (error)
            {
                case ReturnCode.Ok: return "No error";
                case ReturnCode.StreamEnd: return "End of stream reaced";
                case ReturnCode.NeedDict: return "A preset dictionary is needed";
                case ReturnCode.StreamError: return "Stream error";
                case ReturnCode.DataError: return "Data was corrupted";
                case ReturnCode.MemError: return "Out of memory";
                case ReturnCode.BufError: return "Not enough room in provided buffer";
                case ReturnCode.VersionError: return "Incompatible zlib library version";
                // Codes not listed above get a generic message.
                default: return "Unknown error";
            }
        }

        protected override unsafe void Dispose(bool disposing)
        {
            // Frees the stream block whether or not disposing is true; it does not call DeflateEnd
            // or InflateEnd.
            Marshal.FreeHGlobal(new IntPtr(_zStream));
        }
        #endregion
    }
}
