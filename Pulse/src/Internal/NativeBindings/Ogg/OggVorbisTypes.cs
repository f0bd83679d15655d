using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.Ogg
{
    /// <summary>
    /// Fills ptr with up to size * nmemb bytes and returns how many bytes it wrote; 0 means the
    /// end of the data.
    /// </summary>
    public delegate int ReadCallback(IntPtr ptr, int size, int nmemb);

    /// <summary>
    /// Moves the read position as fseek does; returns 0, or -1 when the data cannot seek.
    /// </summary>
    public delegate int SeekCallback(Int64 offset, NativeSeekMode whence);

    /// <summary>
    /// The current read position in bytes.
    /// </summary>
    public delegate Int64 TellCallback();

    /// <summary>
    /// The C library's SEEK_SET, SEEK_CUR and SEEK_END.
    /// </summary>
    public enum NativeSeekMode
    {
        Set = 0,
        Cur = 1,
        End = 2
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate UInt32 NativeReadFunction(IntPtr ptr, UInt32 size, UInt32 nmemb, IntPtr datasource);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate Int32 NativeSeekFunction(IntPtr datasource, Int64 offset, NativeSeekMode whence);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate Int32 NativeCloseFunction(IntPtr datasource);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate Int32 NativeTellFunction(IntPtr datasource);

    /// <summary>
    /// ov_callbacks: read, seek, close and tell, in the native order. No close function is given,
    /// the stream's owner closes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeCallbacks
    {
        public NativeReadFunction ReadFunction;
        public NativeSeekFunction SeekFunction;
        public NativeCloseFunction CloseFunction;
        public NativeTellFunction TellFunction;
    }

    /// <summary>
    /// Room for the native OggVorbis_File record, which vorbisfile fills and reads itself; its
    /// fields are never touched from managed code. The size is an upper bound of the native one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4096)]
    internal struct NativeOggVorbisFile
    {
    }

    /// <summary>
    /// A C long: 32 bits on 32-bit systems, 64 bits on 64-bit Linux and Android.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeLong
    {
        public nint Value;

        public static implicit operator int(NativeLong value)
        {
            return (int)value.Value;
        }
    }

    /// <summary>
    /// The native vorbis_info record, field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeVorbisInfo
    {
        public int Version;
        public int Channels;
        public NativeLong Rate;
        public NativeLong BitrateUpper;
        public NativeLong BitrateNominal;
        public NativeLong BitrateLower;
        public NativeLong BitrateWindow;
        public IntPtr CodecSetup;
    }

    /// <summary>
    /// Stream properties of the current logical bitstream; Rate is in samples per second and the
    /// bitrates in bits per second (0 when not set).
    /// </summary>
    public struct VorbisInfo
    {
        public int Version;
        public int Channels;
        public int Rate;
        public int BitrateUpper;
        public int BitrateNominal;
        public int BitrateLower;
        public int BitrateWindow;
        public IntPtr CodecSetup;
    }
}
