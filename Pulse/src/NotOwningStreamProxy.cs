using System.IO;

namespace Pulse
{
	/// <summary>
	/// Passes every call on to the wrapped stream except Dispose/Close, which leave it open for
	/// its owner.
	/// </summary>
	public sealed class NotOwningStreamProxy : Stream
	{
		private readonly Stream _stream;

		public NotOwningStreamProxy(Stream stream)
		{
			_stream = stream;
		}

		public override bool CanRead => _stream.CanRead;
		public override bool CanSeek => _stream.CanSeek;
		public override bool CanWrite => _stream.CanWrite;
		public override long Length => _stream.Length;

		public override long Position
		{
			get => _stream.Position;
			set => _stream.Position = value;
		}

		public override void Flush() => _stream.Flush();
		public override int Read(byte[] buffer, int offset, int count) => _stream.Read(buffer, offset, count);
		public override long Seek(long offset, SeekOrigin origin) => _stream.Seek(offset, origin);
		public override void SetLength(long value) => _stream.SetLength(value);
		public override void Write(byte[] buffer, int offset, int count) => _stream.Write(buffer, offset, count);
	}
}
