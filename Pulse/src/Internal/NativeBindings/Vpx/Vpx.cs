using System;
using System.Runtime.InteropServices;
using Pulse.Video.VpxDecoder;

namespace Pulse.Internal.NativeBindings.Vpx
{
    /// <summary>
    /// The WebM/VP8 decoder entry points the engine calls: a decoder reads its WebM container
    /// through the WebMIO callbacks and returns decoded frames as libvpx images (Y, U, V and an
    /// alpha plane). Declared from Debian's libvpx library name.
    /// </summary>
    public static class Vpx
    {
        private const string VpxLibrary = "libvpx.so.7";

        /// <summary>
        /// The managed read and seek callbacks handed to the native reader.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WebMIO
        {
            public VpxIOSystem.ReadDelegate Read;
            public VpxIOSystem.SeekDelegate Seek;
        }

        /// <summary>
        /// Frame sizes in pixels, frame count and rate of the video track, and the sizes of the
        /// Y/alpha and U/V planes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct VideoDescription
        {
            public uint FrameWidth;
            public uint FrameHeight;
            public uint TotalFrames;
            public float FrameRate;
            public bool Alpha;
            public int YAFrameWidth;
            public int YAFrameHeight;
            public int UVFrameWidth;
            public int UVFrameHeight;
        }

        /// <summary>
        /// libvpx's vpx_image_t, up to its plane pointers and strides.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Image
        {
            public int fmt;
            public int cs;
            public int range;
            public uint w;
            public uint h;
            public uint bit_depth;
            public uint d_w;
            public uint d_h;
            public uint r_w;
            public uint r_h;
            public uint x_chroma_shift;
            public uint y_chroma_shift;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public IntPtr[] planes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public int[] stride;
        }

        [DllImport(VpxLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr CreateDecoder(WebMIO io);

        [DllImport(VpxLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetVideoDescription(IntPtr decoder, ref VideoDescription description);

        /// <summary>
        /// The returned image belongs to the decoder and is valid until the next call.
        /// </summary>
        [DllImport(VpxLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DecodeFrame(IntPtr decoder, int frameNumber);

        [DllImport(VpxLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DeleteDecoder(IntPtr decoder);
    }

    /// <summary>
    /// Keeps the callbacks of one VpxIOSystem alive, and at a fixed place, for as long as native
    /// code may call them.
    /// </summary>
    public sealed class VpxIoSystemNativeBinding : IDisposable
    {
        private readonly VpxIOSystem _ioSystem;
        private GCHandle _readHandle;
        private GCHandle _seekHandle;

        public readonly Vpx.WebMIO WebMIO;

        public VpxIoSystemNativeBinding(VpxIOSystem ioSystem)
        {
            _ioSystem = ioSystem;
            WebMIO = new Vpx.WebMIO
            {
                Read = _ioSystem.Read,
                Seek = _ioSystem.Seek
            };
            _readHandle = GCHandle.Alloc(WebMIO.Read);
            _seekHandle = GCHandle.Alloc(WebMIO.Seek);
        }

        public void Dispose()
        {
            if (_readHandle.IsAllocated) _readHandle.Free();
            if (_seekHandle.IsAllocated) _seekHandle.Free();
        }
    }
}
