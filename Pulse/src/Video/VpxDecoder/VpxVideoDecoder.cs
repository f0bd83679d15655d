/*
 * Decodes VPX video read from a stream by driving a native decoder through stream callbacks. The
 * constructor wires the stream into the native I/O binding, creates the decoder and converts its
 * reported properties into a YUV description. DecodeFrame then hands back plane pointers for a
 * requested frame. The constructor adds a reference to the stream and Dispose releases it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Pulse.Internal.NativeBindings.Vpx;
using Pulse.Content;

namespace Pulse.Video.VpxDecoder
{
	class VpxVideoDecoder : Disposable, IVideoDecoder, IDisposable
	{
		private readonly Stream _stream;
		private readonly IntPtr _decoder;
		private readonly VideoDescriptionYuv _videoDesc;
		private readonly VpxIoSystemNativeBinding _ioBinding;
		private int _currentFrameNumber;
		
		/// <summary>
		/// Uses a 5120-byte staging buffer for stream reads.
		/// </summary>
		public VpxVideoDecoder(Stream stream)
			: this(stream, 5120)
		{
		}

		public VpxVideoDecoder(Stream stream, int capacity)
		{
			_stream = stream;
			_stream.AddReference();
			_ioBinding = new VpxIoSystemNativeBinding(new VpxIOSystem(stream, capacity));
            
            _decoder = Vpx.CreateDecoder(_ioBinding.WebMIO);
			Vpx.VideoDescription vidDesc;
			vidDesc = new Vpx.VideoDescription();
			Vpx.GetVideoDescription(_decoder, ref vidDesc);
            
            // Alpha and luma planes share one size and the two chroma planes another.
            // Premultiplied alpha is assumed whenever alpha is present, and the chroma scale is
            // one.
            _videoDesc = new VideoDescriptionYuv
            {
                FrameFormat = VideoFrameFormat.Yuv,
                FrameWidth = vidDesc.FrameWidth,
                FrameHeight = vidDesc.FrameHeight,
                TotalFrames = vidDesc.TotalFrames,
                FrameRate = vidDesc.FrameRate,
                Alpha = vidDesc.Alpha,
                PremultAlpha = vidDesc.Alpha,
                ABufferSize = new Size(vidDesc.YAFrameWidth, vidDesc.YAFrameHeight),
                FrameBufferSize = new Size(vidDesc.YAFrameWidth, vidDesc.YAFrameHeight),
                UBufferSize = new Size(vidDesc.UVFrameWidth, vidDesc.UVFrameHeight),
                VBufferSize = new Size(vidDesc.UVFrameWidth, vidDesc.UVFrameHeight),
                UvTexCoordScale = Vector2D.One
            };
		}

		#region InterfaceIVideoDecoder

        /// <summary>
        /// Reused on every call, so a returned frame's fields change on the next DecodeFrame.
        /// </summary>
        private readonly VideoFrameYuvRaw _frame = new VideoFrameYuvRaw();

		public VideoFrameRaw DecodeFrame(int frameNumber)
		{
            _frame.FrameNumber = frameNumber;

            // _currentFrameNumber holds the last decoded number plus one, so asking again for that
            // frame skips native decoding and returns the same pointers.
            if (frameNumber + 1 != _currentFrameNumber)
            {
                var vidFrame = Vpx.DecodeFrame(_decoder, frameNumber);

                Vpx.Image vidImage = (Vpx.Image)Marshal.PtrToStructure(vidFrame, typeof(Vpx.Image));

                _frame.FrameBuffer = vidImage.planes[0];
                _frame.VBuffer = vidImage.planes[1];
                _frame.UBuffer = vidImage.planes[2];
                _frame.ABuffer = vidImage.planes[3];
                _currentFrameNumber = frameNumber + 1;
            }
            return _frame;
		}

		public VideoDescription Description
		{
			get { return _videoDesc; }
		}

		#endregion

		#region Implemenation of Disposable
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                _stream.Release();
			}

			// Native resources are freed on both dispose paths; only the managed stream release
			// depends on disposing.
			if (_decoder != IntPtr.Zero)
			{
				Vpx.DeleteDecoder(_decoder);
			}

			_ioBinding.Dispose();
		}
		#endregion

		public static bool IsCompatible(Stream ms)
		{
			bool supported = true;
			byte[] buffer = new byte[4];
			// Advances the stream by up to four bytes without rewinding. A short read leaves
			// zeros, which never match the nonzero signature bytes.
			ms.Read(buffer, 0, 4);
			byte[] headerSignature = { 0x1A, 0x45, 0xDF, 0xA3 };
			for (int i = 0; i < headerSignature.Length && supported; i++)
			{
                supported = buffer[i] == headerSignature[i];
			}

			return supported;
		}
	}
}
