using System;
using System.Runtime.InteropServices;

namespace Pulse.Zlib
{
	/// <summary>
	/// Pins a byte array for as long as it lives, so native code can be given pointers into it:
	/// the indexer points at one element and the array itself converts to a pointer at element 0.
	/// </summary>
	internal sealed class IntPtrArray : IDisposable
	{
		private GCHandle _handle;
		private readonly IntPtr _address;

		public IntPtrArray(byte[] array)
		{
			_handle = GCHandle.Alloc(array, GCHandleType.Pinned);
			_address = _handle.AddrOfPinnedObject();
		}

		public IntPtr this[int index]
		{
			get { return _address + index; }
		}

		public static implicit operator IntPtr(IntPtrArray array)
		{
			return array._address;
		}

		public void Dispose()
		{
			if (_handle.IsAllocated) _handle.Free();
		}
	}
}
