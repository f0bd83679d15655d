/*
 * Holds raw pixel bytes in a managed array sized for the format and dimensions. The array is
 * pinned from construction until disposal, so GetData can hand out a stable address. Both
 * constructors go through Initialize, which checks the array length against Texture.SurfaceSize
 * before taking the pin.
 */
using System;
using Pulse.Graphics;
using System.Runtime.InteropServices;

namespace Pulse.Images
{
	public class BitmapImage : Image
	{
		private byte[] _data;
        private int _width;
        private int _height;
        private SurfaceFormat _format;
        private bool _premultiplied;
		GCHandle _handle;

        public BitmapImage(SurfaceFormat format, int width, int height, bool premultiplied)
		{
			var byteslen = Texture.SurfaceSize(format, width, height);
			var byteArray = new byte[byteslen];

            Initialize(byteArray, format, width, height, premultiplied);

		}

        public BitmapImage(byte[] byteArray, SurfaceFormat format, int width, int height, bool premultiplied)
        {
            Initialize(byteArray, format, width, height, premultiplied);
        }

        private void Initialize(byte[] byteArray, SurfaceFormat format, int width, int height, bool premultiplied)
        {
            int size = Texture.SurfaceSize(format, width, height);

            // A byte count that differs from SurfaceSize for this format and size throws before
            // any field is set or any pin is taken.
            if(size != byteArray.Length)
                throw new System.InvalidOperationException();

            _format = format;
            _width = width;
            _height = height;
            _premultiplied = premultiplied;

            _data = byteArray;
            // The pin keeps the array from moving, so the pointer from GetData stays valid until
            // Dispose.
            _handle = GCHandle.Alloc(_data, GCHandleType.Pinned);
        }

        public override SurfaceFormat GetFormat()
        {
            return _format;
        }

        public override int GetWidth()
        {
            return _width;
        }

        public override int GetHeight()
        {
            return _height;
        }

		/// <summary>
		/// Returns the pinned array itself, so writes into it are visible through the pointer from
		/// GetData.
		/// </summary>
		public byte[] GetByteArray()
		{
			return _data;
		}

        public override IntPtr GetData()
        {
            return _handle.AddrOfPinnedObject();
        }

        public override bool PremultipliedAlpha
        {
            get { return _premultiplied; }
        }

        protected override void Dispose(bool disposing)
        {
            // The pin is released on explicit disposal or finalization.
            if (_handle.IsAllocated)
                _handle.Free();

            base.Dispose(disposing);
        }
        
	}
}
