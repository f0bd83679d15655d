/*
 * Adapts a .NET stream to pointer-based read and seek callbacks. Reads go into a managed staging
 * buffer before they are copied to unmanaged memory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Pulse.Video.VpxDecoder
{
    public class VpxIOSystem
    {
        private readonly Stream _stream;
        private byte[] _buffer;
        public VpxIOSystem(Stream stream, int bufferSize)
        {
            _stream = stream;
            _buffer = new byte[bufferSize];
        }

        public int Read(IntPtr buffer, int offset, int count)
        {
            // The staging buffer grows to fit larger requests and is never shrunk.
            if (_buffer.Length < count)
                _buffer = new byte[count];

            int actualCount = _stream.Read(_buffer, 0, count);

            Marshal.Copy(_buffer, 0, IntPtr.Add(buffer, offset), count);

            return actualCount;
        }

        public int Seek(int offset, int whence)
        {
            // whence maps onto SeekOrigin values 0 Begin, 1 Current and 2 End; the new position is
            // returned cast to int.
            return (int)_stream.Seek(offset, (SeekOrigin)whence);
        }

        public delegate int ReadDelegate(IntPtr buffer, int offset, int count);
        public delegate int SeekDelegate(int offset, int whence);
    }
}
