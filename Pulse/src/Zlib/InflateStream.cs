/*
 * Decompresses a stream through zlib as it is read. Compressed bytes are pulled from the source in
 * blocks of up to 4096 into a private buffer, and zlib inflates them straight into the caller's
 * array. The position in that buffer and zlib's count of unread input carry over between Read
 * calls. Writing, seeking and length are not supported.
 */
#region Using Directives

using System;
using System.IO;

using Pulse.Internal.NativeBindings.ZLib;

#endregion // Using Directives


namespace Pulse.Zlib
{
	public class InflateStream : Stream
	{
		#region Fields (4) 

		private readonly Stream _inStream;
		private readonly byte[] _internalBuffer;
		private readonly ZLib _zLib;
		private const int DefaultBufferSize = 4096;
		private int _internalBufferPos = 0;
		/// <summary>
		/// A positive value expects the zlib header; the zip strategies pass -15 for raw deflate.
		/// </summary>
		public const int MaxWindowBits = 15;

		#endregion Fields 

		#region Constructors (1) 

		public InflateStream ( Stream stream, int windowBits = MaxWindowBits )
		{
			_inStream = stream;
			_internalBuffer = new byte[ DefaultBufferSize ];
			_zLib = new ZLib();

			var ret = _zLib.InflateInit(windowBits);

			if (ret != ReturnCode.Ok)
				throw new Exception("Error during initialization ZLib: " + ZLib.GetErrorMessage(ret));
		}

		#endregion Constructors 

		#region Destructors (1) 

		~InflateStream()
		{
			this.Dispose(false);
		}

		#endregion Destructors 

		#region Methods (6) 

		// Protected Methods (1) 

		protected override void Dispose ( bool disposing )
		{
			// zlib's inflate state is ended and released only on an explicit Dispose.
			if (disposing)
			{
				_zLib.InflateEnd();
				_zLib.Dispose();
			}
			
			base.Dispose( disposing );
		}

		// Public Methods (5) 

		public override int Read ( byte[] buffer, int offset, int count )
		{
			int outSize = 0;

			using ( var bufferPtr = new IntPtrArray(buffer) )
			using ( var internalBufferPtr = new IntPtrArray( _internalBuffer ) )
			{
				if ( _internalBufferPos > _internalBuffer.Length )
					throw new ArgumentOutOfRangeException( string.Format( "Index internalBufferPos (value: {0}) out of internalBuffer (length: {1})",
						_internalBufferPos, _internalBuffer.Length ) ) ;

				// New pointers to both arrays are made on each call, so zlib's input is pointed
				// back at the saved position in the internal buffer.
				_zLib.InBuffer = internalBufferPtr[ _internalBufferPos ];

				if ( offset >= buffer.Length )
					throw new ArgumentOutOfRangeException( string.Format( "Index offset (value: {0}) out of buffer (length: {1})",
						offset, buffer.Length ) ) ;

				_zLib.OutBuffer = bufferPtr[ offset ];
				_zLib.OutAvailableBytes = count;

				while( _zLib.OutAvailableBytes != 0 )
				{
					if ( _zLib.InAvailableBytes == 0 )
					{
						_internalBufferPos = 0;
						// Reset InBuffer! _internalBufferPos had been reset!
						_zLib.InBuffer = internalBufferPtr;
						// When zlib has used all buffered input, the next block is read into the
						// start of the buffer.
						_zLib.InAvailableBytes = _inStream.Read( _internalBuffer, 0, DefaultBufferSize );

						// If the source has no more bytes, the read ends with what has been
						// produced so far, or 0 if nothing was.
						if ( _zLib.InAvailableBytes == 0 )
						{
							break;
						}
					}

					int inBuffer = _zLib.InAvailableBytes;
					int outBuffer = _zLib.OutAvailableBytes;

					ReturnCode ret = _zLib.Inflate( FlushType.NoFlush );

					// Progress is the drop in zlib's available counts; for example 4096 in and
					// 1000 left means 3096 bytes were consumed.
					_internalBufferPos += inBuffer - _zLib.InAvailableBytes;
					outSize += outBuffer - _zLib.OutAvailableBytes;


					// The end of the compressed data stops the read early, so fewer than count
					// bytes can be returned.
					if ( ret == ReturnCode.StreamEnd )
					{
						break;
					}

					if ( ret != ReturnCode.Ok )
					{
						throw new Exception( "ZLib Error: " + ZLib.GetErrorMessage(ret));
					}
				}

			}

			return outSize;
		}
		public override void Write ( byte[] buffer, int offset, int count )
		{
			throw new NotSupportedException("Write not supported");
		}
		public override void Flush ()
		{
			throw new NotSupportedException("Flush not supported");
		}
		public override bool CanRead { get { return _inStream.CanRead; } }
		public override bool CanWrite { get { return false; } }
		public override bool CanSeek { get { return false; } }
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
