using System;
using System.IO;

namespace Pulse.Zip
{
	/// <summary>
	/// Read-only view of a byte window inside a shared stream, used to expose one entry's stored
	/// bytes. It keeps its own position and seeks the shared stream before every read, under a lock
	/// on that stream, so several views and the archive readers can share one stream.
	/// </summary>
	internal sealed class BoundedInputStream : Stream
	{

		private readonly Stream _baseStream;
		private readonly long _origin;
		private long _length;
		private long _position;

		public BoundedInputStream (Stream baseStream, long startOffset, long length)
		{
			_baseStream = baseStream;
			_origin = startOffset;
			_length = length;
			_position = 0;
		}
		public override int Read (byte[] buffer, int offset, int count)
		{
			// Reads are clamped to what remains in the window, and a position at or past the end
			// reads 0 bytes. Example: length 10, position 7 and count 8 read at most 3 bytes.
			long bytesRemain = _length - _position;
			int read;

			if (bytesRemain < 0)
				bytesRemain = 0;

			if (count > bytesRemain)
				count = (int)bytesRemain;

			lock (_baseStream)
			{
				_baseStream.Seek(_origin + _position, SeekOrigin.Begin);
				read = _baseStream.Read(buffer, offset, count);
			}

			_position += read;

			return read;
		}
		public override void Write (byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("Write not supported");
		}
		public override void Flush ()
		{
			throw new NotSupportedException("Flush not supported");
		}
		public override bool CanRead
		{
			get { return _baseStream.CanRead; }
		}
		public override bool CanWrite
		{
			get { return false; }
		}
		public override bool CanSeek
		{
			get { return _baseStream.CanSeek; }
		}
		/// <summary>
		/// Only moves the window's own position, which may pass the end; the shared stream is
		/// repositioned on the next read.
		/// </summary>
		public override long Seek (long offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin:
					_position = offset;
					break;

				case SeekOrigin.Current:
					_position += offset;
					break;

				case SeekOrigin.End:
					_position = _length + offset;
					break;
			}

			if (_position < 0)
				throw new IOException("An attempt was made to move the stream pointer before the beginning of the stream.");

			return _position;
		}
		public override void SetLength (long value)
		{
			_length = value;
		}
		public override long Length
		{
			get { return _length; }
		}
		public override long Position
		{
			get { return _position; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("Non negative number required.");
				_position = value;
			}
		}
	}
}
