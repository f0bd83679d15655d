/*
 * Wraps a vorbisfile decoder that pulls its compressed data from managed read, seek and tell
 * delegates. The constructor takes a GCHandle on this object. Open allocates the native
 * OggVorbis_File block and gives the handle to the library as its data source. The library then
 * calls shared static callbacks, which turn the handle back into this instance and forward each
 * call to its delegates. All other members act on that block, so they work only between Open and
 * Clear, which must come last.
 */
using System;
using System.Runtime.InteropServices;

namespace Pulse.Internal.NativeBindings.Ogg
{
    /// <summary>
    /// Provides access to the Ogg Vorbis file APi.
    /// </summary>
    public class OggVorbisFile
    {
        private const string VorbisFileLibrary = "libtremor.so";
        /// <summary>
        /// One callback table serves every instance, and the static methods tell instances apart by
        /// the data-source pointer. Holding the delegates in a static field keeps them reachable
        /// while native code holds their function pointers.
        /// </summary>
        private static readonly NativeCallbacks Callbacks = new NativeCallbacks
        {
            ReadFunction = RawStreamRead,
            SeekFunction = RawStreamSeek,
            TellFunction = RawStreamTell
        };

        private readonly ReadCallback _readCallback;
        private readonly SeekCallback _seekCallback;
        private readonly TellCallback _tellCallback;
        /// <summary>
        /// Native OggVorbis_File block that Open allocates and Clear frees; it stays zero until
        /// Open runs.
        /// </summary>
        private IntPtr _vorbisFile;
        /// <summary>
        /// A normal, not pinned, handle. Its IntPtr form is the data source that the native
        /// callbacks receive, and it keeps this object from being collected until Clear frees it.
        /// </summary>
        private GCHandle _handleOfThis;

        #region Native Methods

        [DllImport(VorbisFileLibrary, EntryPoint = "ov_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeClear(IntPtr vf);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_seekable", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeIsSeekable(IntPtr vf);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_open_callbacks", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeOpenCallbacks(IntPtr instance, IntPtr vf, IntPtr initial, int ibytes, NativeCallbacks callbacks);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_fopen", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeFOpen([In] string path, IntPtr vf);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_info", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr NativeGetInfo(IntPtr vf, int link);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_comment", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr NativeGetComment(IntPtr vf, int link);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_pcm_total", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int64 NativeGetLength(IntPtr vf, int i);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_raw_total", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int64 NativeGetRawLength(IntPtr vf, int i);

        [DllImport(VorbisFileLibrary, EntryPoint = "ov_pcm_seek_page", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeSeek(IntPtr vf, Int64 pos);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_time_seek_page", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeSeekTime(IntPtr vf, double pos);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_pcm_tell", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int64 NativeGetPosition(IntPtr vf);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_time_tell", CallingConvention = CallingConvention.Cdecl)]
        private static extern double NativeGetTime(IntPtr vff);
        [DllImport(VorbisFileLibrary, EntryPoint = "ov_time_total", CallingConvention = CallingConvention.Cdecl)]
        private static extern double NativeGetDuration(IntPtr vf, int i);

        [DllImport(VorbisFileLibrary, EntryPoint = "ov_read", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 NativeRead(IntPtr vf, IntPtr buffer, Int32 length, Int32 bigendianp, Int32 word, Int32 sgned, out Int32 bitstream);
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OggVorbisFile"/> class
        /// </summary>
        /// <param name="readCallback">The read callback.</param>
        /// <param name="seekCallback">The seek callback.</param>
        /// <param name="tellCallback">The tell callback.</param>
        public OggVorbisFile(ReadCallback readCallback, SeekCallback seekCallback, TellCallback tellCallback)
        {
            _readCallback = readCallback;
            _seekCallback = seekCallback;
            _tellCallback = tellCallback;
            _handleOfThis = GCHandle.Alloc(this);
        }

        /// <summary>
        /// Opens a new vorbis stream.
        /// </summary>
        /// <param name="initial">The initial buffer.</param>
        /// <param name="bytes">The initial buffer size.</param>
        /// <returns></returns>
        public int Open(IntPtr initial, int bytes)
        {
            // The block is sized from the managed mirror of the native struct, so the library
            // writes its state into memory this class owns and later frees in Clear.
            _vorbisFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeOggVorbisFile)));
            // No initial bytes are handed over, so the decoder reads even the stream header
            // through RawStreamRead. The result is the library's status: 0 on success, negative on
            // failure.
            return NativeOpenCallbacks(GCHandle.ToIntPtr(_handleOfThis), _vorbisFile, IntPtr.Zero, 0, Callbacks);
        }

        /// <summary>
        /// Reads the specified buffer.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="length">The length.</param>
        /// <param name="bigendianp">The bigendianp.</param>
        /// <param name="word">The word.</param>
        /// <param name="sgned">The SGNED.</param>
        /// <param name="bitstream">The bitstream.</param>
        /// <returns></returns>
        public int Read(IntPtr buffer, int length, int bigendianp, int word, int sgned, out int bitstream)
        {
            int bit;
            // Decodes up to length bytes of PCM into buffer. The result is the number of bytes
            // written, 0 at end of stream, or a negative error code; bit receives the current
            // logical bitstream number.
            int result = NativeRead(_vorbisFile, buffer, length, bigendianp, word, sgned, out bit);
            bitstream = bit;

            return result;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is seekable.
        /// </summary>
        public bool IsSeekable
        {
            get { return NativeIsSeekable(_vorbisFile) != 0; }
        }

        /// <summary>
        /// Seeks the specified offset.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public Int64 Seek(Int64 offset)
        {
            // ov_pcm_seek_page seeks by PCM sample position to the nearest page boundary, giving
            // up exactness for speed; its int status, 0 on success, is widened to Int64.
            return NativeSeek(_vorbisFile, offset);
        }

        /// <summary>
        /// Gets the info.
        /// </summary>
        public VorbisInfo Info
        {
            get
            {
                // Link -1 asks for the current logical bitstream; the returned pointer belongs to
                // the library and is only read here, never freed.
                IntPtr nativePtr = NativeGetInfo(_vorbisFile, -1);
                var nativeInfo = (NativeVorbisInfo)Marshal.PtrToStructure(nativePtr, typeof(NativeVorbisInfo));

                var result = new VorbisInfo();
                result.Version = nativeInfo.Version;
                result.Channels = nativeInfo.Channels;
                result.Rate = nativeInfo.Rate;
                result.BitrateLower = nativeInfo.BitrateLower;
                result.BitrateNominal = nativeInfo.BitrateNominal;
                result.BitrateUpper = nativeInfo.BitrateUpper;
                result.BitrateWindow = nativeInfo.BitrateWindow;
                result.CodecSetup = nativeInfo.CodecSetup;

                return result;
            }
        }

        /// <summary>
        /// Gets the length of the PCM buffer.
        /// </summary>
        /// <value>The length of the PCM.</value>
        public Int64 PcmLength
        {
            // Link -1 totals all logical bitstreams; the count is in PCM samples per channel, not
            // bytes.
            get { return NativeGetLength(_vorbisFile, -1); }
        }

        /// <summary>
        /// Gets the overall duration.
        /// </summary>
        public double Duration
        {
            get { return NativeGetDuration(_vorbisFile, -1); }
        }

        /// <summary>
        /// Clears the ogg vorbis buffer
        /// </summary>
        public int Clear()
        {
            // Order matters. ov_clear must release the decoder's internal state while the block
            // still exists, then the block is freed, then the handle; after that no other member
            // may be called.
            int result = NativeClear(_vorbisFile);
            Marshal.FreeHGlobal(_vorbisFile);
            _handleOfThis.Free();

            return result;
        }

        #region Private methods

        private static UInt32 RawStreamRead(IntPtr ptr, UInt32 size, UInt32 nmemb, IntPtr instancePtr)
        {
            // instancePtr is the handle given to ov_open_callbacks, so Target is the OggVorbisFile
            // that opened the stream.
            var handle = GCHandle.FromIntPtr(instancePtr);
            var obj = (OggVorbisFile)handle.Target;

            // The delegate gets the fread-style size and item count unchanged, and its result goes
            // back to the library as the amount read.
            return (UInt32)obj._readCallback(ptr, (int)size, (int)nmemb);
        }

        private static Int32 RawStreamTell(IntPtr instancePtr)
        {
            var handle = GCHandle.FromIntPtr(instancePtr);
            var obj = (OggVorbisFile)handle.Target;

            return (Int32)obj._tellCallback();
        }

        private static Int32 RawStreamSeek(IntPtr instancePtr, Int64 offset, NativeSeekMode whence)
        {
            var handle = GCHandle.FromIntPtr(instancePtr);
            var obj = (OggVorbisFile)handle.Target;

            // whence keeps the native seek-mode value and is passed straight through; the
            // delegate's int result is the seek status the library reads.
            return obj._seekCallback(offset, whence);
        }
        #endregion
    }
}
