#region Using Directives

using System;
using System.IO;

using Pulse.Internal.NativeBindings.ZLib;

#endregion // Using Directives


namespace Pulse.Zlib
{
	/// <summary>
	/// Compresses bytes written to it into the wrapped stream through zlib, holding up to 4096
	/// compressed bytes before passing them on. Flush passes on all output so far and keeps the
	/// stream open for more writes; the compressed stream is only complete after Dispose.
	/// </summary>
	public class DeflateStream : Stream
	{
		#region Fields (4) 

		private readonly Stream _outStream;
		private readonly byte[] _internalBuffer;
		private readonly ZLib _zlib;
		private const int DefaultBufferSize = 4096;
		/// <summary>
		/// Count of compressed bytes waiting at the start of _internalBuffer; always between 0 and
		/// DefaultBufferSize.
		/// </summary>
		private int _internalBufferPos = 0;
		public const int MaxWindowBits = 15;

		#endregion Fields 

		#region Constructors (2) 

		public DeflateStream (Stream stream, CompressionLevel level, int windowBits = MaxWindowBits)
		{
			_outStream = stream;
			_internalBuffer = new byte[ DefaultBufferSize ];
			_zlib = new ZLib();

			var ret = _zlib.DeflateInit( level, windowBits );

			// Any code other than Ok leaves no usable zlib state, so construction fails.
			if (ret != ReturnCode.Ok)
				throw new Exception("Error during initialization ZLib: " + ZLib.GetErrorMessage(ret));
		}

		public DeflateStream (Stream stream) : this (stream, CompressionLevel.Default, MaxWindowBits ) { }

		#endregion Constructors 

		#region Destructors (1) 

		~DeflateStream()
		{
			this.Dispose(false);
		}

		#endregion Destructors 

		#region Methods (13) 

		// Protected Methods (4) 

		protected override void Dispose ( bool disposing )
		{
			try
			{
				// Flush runs only on explicit disposal, because from the finalizer the wrapped
				// stream may already be finalized. The finally still releases zlib state when
				// Flush throws.
				if ( disposing )
					this.Flush( FlushType.Finish );
			}
			finally
			{
				_zlib.DeflateEnd();
				_zlib.Dispose();
			}
			
			base.Dispose( disposing );
		}

		// Public Methods (9) 

		public override void Write ( byte[] buffer, int offset, int count )
		{
			// Both buffers get fresh pointers on every call, since the using blocks dispose them
			// when the call ends.
			using ( var internalBufferPtr = new IntPtrArray( _internalBuffer ) )
			using ( var bufferPtr = new IntPtrArray( buffer ) )
			{
				_zlib.OutBuffer = internalBufferPtr[ _internalBufferPos ];
				_zlib.OutAvailableBytes = DefaultBufferSize - _internalBufferPos;

				_zlib.InBuffer = bufferPtr[ offset ];
				_zlib.InAvailableBytes = count;

				// The loop runs until zlib has taken all input; compressed output may still be
				// buffered when it returns.
				while ( _zlib.InAvailableBytes != 0 )
				{
					// Buffer full
					if ( _zlib.OutAvailableBytes == 0 )
					{
						_outStream.Write( _internalBuffer, 0, DefaultBufferSize );
						_internalBufferPos = 0;
						// Reset OutBuffer (not necessary). 
						_zlib.OutBuffer = internalBufferPtr;
						_zlib.OutAvailableBytes = DefaultBufferSize;
					}

					int inBuf = _zlib.OutAvailableBytes;
					ReturnCode ret = _zlib.Deflate( FlushType.NoFlush );
					// Output grows by what zlib wrote: with 4096 bytes free before and 3990 after,
					// 106 bytes are added.
					_internalBufferPos += inBuf - _zlib.OutAvailableBytes;

					if ( ret != ReturnCode.Ok )
						throw new Exception( "ZLib Error: " + ZLib.GetErrorMessage(ret));
				}
			}
		}
		public override int Read ( byte[] buffer, int offset, int count )
		{
			throw new NotSupportedException("Read not supported");
		}
		public override void Flush ()
		{
			Flush( FlushType.SyncFlush );
		}
		private void Flush ( FlushType flushType )
		{
			using ( var internalBufferPtr = new IntPtrArray( _internalBuffer ) )
			{
				_zlib.OutBuffer = internalBufferPtr[ _internalBufferPos ];
				_zlib.OutAvailableBytes = DefaultBufferSize - _internalBufferPos;

				_zlib.InBuffer = IntPtr.Zero;
				_zlib.InAvailableBytes = 0;

				ReturnCode ret = ReturnCode.Ok;
				bool done = false;

				// FlushType.Finish ends the compressed stream and is done when zlib returns
				// StreamEnd; a sync flush is done once zlib leaves output space free, as it then
				// has nothing more to pass on. Each pass drains the buffer.
				while ( !done )
				{
					int outBuf = _zlib.OutAvailableBytes;

					// It may not be necessary to deflate again... but better be safe. 
					if ( outBuf != 0 )
					{
						ret = _zlib.Deflate( flushType );

						_internalBufferPos += outBuf - _zlib.OutAvailableBytes;

						// BufError on a sync flush only means it had nothing to add since the last one.
						if ( ret != ReturnCode.Ok && ret != ReturnCode.StreamEnd && !( ret == ReturnCode.BufError && flushType != FlushType.Finish ) )
							throw new Exception( "ZLib Error: " + ZLib.GetErrorMessage(ret));

						done = ret == ReturnCode.StreamEnd || ( flushType != FlushType.Finish && _zlib.OutAvailableBytes != 0 );
					}

					_outStream.Write( _internalBuffer, 0, _internalBufferPos );
					_internalBufferPos = 0;
					// Reset OutBuffer (not necessary). 
					_zlib.OutBuffer = internalBufferPtr;
					_zlib.OutAvailableBytes = DefaultBufferSize;
				}
			}

			_outStream.Flush();
		}
		public override bool CanRead { get { return false; } }
		public override bool CanWrite { get { return _outStream.CanWrite; } }
		public override bool CanSeek { get { return false; }}
		public override long Seek ( long offset, SeekOrigin origin )
		{
			throw new NotSupportedException("Seek not supported");
		}
		public override void SetLength ( long value )
		{
			throw new NotSupportedException("SetLength not supported");
		}
		public override long Length { get { throw new NotSupportedException("Length not supported"); } }
		public override long Position 
		{ 
			get { throw new NotSupportedException("Position not supported."); } 
			set { throw new NotSupportedException("Position not supported."); } 
		}

		#endregion Methods 
	}
}
