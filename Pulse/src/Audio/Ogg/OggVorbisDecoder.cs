/*
 * Decodes an Ogg Vorbis stream into 16-bit PCM. The native vorbis file is opened over a .NET
 * Stream through read, seek and tell callbacks, and Read then fills caller buffers from it. The
 * constructor adds a reference to the stream, and Dispose releases it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Pulse.Internal.NativeBindings.Ogg;

namespace Pulse.Audio.Ogg
{
	/// <summary>
	/// Ogg vorbis file decoder
	/// </summary>
	public sealed class OggVorbisDecoder: Disposable, IAudioDecoder
	{
		/// <summary>
		/// Determines, whether stream is compatible with decoder
		/// </summary>
		/// <param name="st"></param>
		/// <returns></returns>
		public static Boolean IsCompatible(Stream st)
		{
			Byte[] signature = { (Byte)'O', (Byte)'g', (Byte)'g', (Byte)'S' };
			Byte[] data = new Byte[4];
			// Consumes up to four bytes, and the stream position is not restored afterwards.
			st.Read(data, 0, 4);
			Boolean ok = true;
			for (Int32 i = 0; i < signature.Length && ok; i++)
			{
				ok = signature[i] == data[i];
			}

			return ok;
		}

		private readonly OggVorbisFile _oggVorbisFile;
		private readonly VorbisInfo _info;
		private readonly Int64 _pcmLength;
		private readonly Double _duration;
		private Byte[] _buffer;
		private Stream _stream;

		public Int64 PcmLength { get { return _pcmLength; } }

		public PcmFormat Format
		{
			get { return new PcmFormat { Channels = _info.Channels, Bits = 16, SampleRate = _info.Rate }; }
		}

		public Double Duration { get { return _duration; } }

		public OggVorbisDecoder(Stream stream)
		{
			_buffer = new Byte[2048];
			_stream = stream;
			_stream.AddReference();
			//empty pointer means raw stream
			_oggVorbisFile = new OggVorbisFile(RawStreamRead, RawStreamSeek, RawStreamTell);

			Int32 error = _oggVorbisFile.Open(IntPtr.Zero, 0);
			if (error != 0)
				throw new Exception($"OggLib error {error}");

			_info = _oggVorbisFile.Info;
			// Per-channel sample count times 2 bytes times channels gives the length in bytes;
			// 44100 stereo samples give 176400.
			_pcmLength = _oggVorbisFile.PcmLength * 2 * _info.Channels;

			_duration = _oggVorbisFile.Duration;
		}

		private Int32 RawStreamRead(IntPtr ptr, Int32 size, Int32 nmemb)
		{
			Int32 length = size * nmemb;

			// Grows to twice the request, so a 4096-byte read with the initial 2048-byte buffer
			// allocates 8192 bytes.
			if (_buffer.Length < length)
				_buffer = new Byte[length * 2];

			Int32 read = _stream.Read(_buffer, 0, length);
			Marshal.Copy(_buffer, 0, ptr, read);
			return read;
		}

		private Int64 RawStreamTell()
		{
			return _stream.Position;
		}

		private Int32 RawStreamSeek(Int64 offset, NativeSeekMode whence)
		{
			if (!_stream.CanSeek) return -1;

			SeekOrigin origin;

			switch (whence)
			{
				case NativeSeekMode.Cur: origin = SeekOrigin.Current; break;
				case NativeSeekMode.End: origin = SeekOrigin.End; break;
				case NativeSeekMode.Set: origin = SeekOrigin.Begin; break;
				default: origin = (SeekOrigin) whence; break;
			}

			_stream.Seek(offset, origin);

			return 0;
		}

		public Int32 Read(Byte[] buffer, Int32 offset, Int32 length)
		{
			// The buffer is pinned so native code can write into it at the offset plus the bytes
			// already decoded.
			GCHandle pinedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			Int32 readen = 0;

			while (readen < length)
			{
				IntPtr ptr = IntPtr.Add(pinedBuffer.AddrOfPinnedObject(), offset + readen);

				Int32 bitstream;
				// Requests little-endian, 16-bit, signed samples, matching Format's Bits. The
				// native call may return fewer bytes than asked, so the loop repeats until the
				// request is filled.
				Int32 r = _oggVorbisFile.Read(ptr, length - readen, 0, 2, 1, out bitstream);

				// A return of 0 marks end of stream and yields a short count; a negative error
				// discards the partial count and returns 0.
				if (r > 0) readen += r;
				else if (r == 0)
				{
					break;
				}
				else
				{
					Dev.Log.WriteLine("libvorbisfile error {0}", r);
					readen = 0;
					break;
				}
			}

			pinedBuffer.Free();

			return readen;
		}

		public Boolean CanSeek()
		{
			return _oggVorbisFile.IsSeekable;
		}

		public Int64 Seek(Int64 offset)
		{
			return _oggVorbisFile.Seek(offset);
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				_oggVorbisFile.Clear();
				// Balances the AddReference taken in the constructor.
				_stream.Release();
				_stream = null;
			}
		}
	}
}
