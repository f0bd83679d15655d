/*
 * Base for graphics buffers holding ElementsCount elements of Stride bytes each. The public
 * generic SetData overloads check the element range, pin the managed array for the length of one
 * call and pass its address to the backend's SetData or SetSubData. Map and UnMap forward straight
 * to the backend's mapping hooks.
 */
using System;
using System.Runtime.InteropServices;

namespace Pulse.Graphics
{
	public abstract class AbstractBuffer : GraphicsObject
	{
		public readonly BufferUsage BufferUsage;
		public readonly int ElementsCount;
		public readonly int Stride;

		protected AbstractBuffer(IGraphicsDevice device,
								 int elementsCount,
		                         int stride,
		                         BufferUsage bufferUsage)
			: base(device)
		{
			ElementsCount = elementsCount;
			Stride = stride;
			BufferUsage = bufferUsage;
		}

		protected abstract void SetData(IntPtr data, int count);
		
		protected abstract void SetSubData(IntPtr data, int offset, int count);

		protected abstract IntPtr MapInternal(BufferMapMode mapMode);

		protected abstract void UnMapInternal();
		
		public IntPtr Map(BufferMapMode mapMode)
		{
            return MapInternal(mapMode);
		}

		public void UnMap()
		{
			UnMapInternal();
		}

		public void SetData<T>(T[] data, int count) where T:struct
		{
			// count and offset are counted in elements, not bytes, and an out-of-range count
			// writes nothing and reports nothing.
			if (count<=0 || count > ElementsCount)
                return;

			// The pin lasts only until Free below, so the backend must be done with the pointer
			// before SetData returns.
			var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
			SetData(handle.AddrOfPinnedObject(), count);
			handle.Free();
		}

		public void SetData<T>(T[] data, int offset, int count) where T:struct
		{
			// Example: with ElementsCount 100, an offset of 90 and a count of 20 reach 110, so
			// nothing is written.
			if (count<=0 || count + offset > ElementsCount)
                return;

			var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
			SetSubData(handle.AddrOfPinnedObject(), offset, count);
			handle.Free();
		}
	}
}
