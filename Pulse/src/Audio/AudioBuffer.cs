/*
 * Pins a PCM byte array so a derived class's SubmitData can receive its address and a byte count.
 * Replacing the array frees the old pin and pins the new one, and disposing frees the current pin.
 */
using System.Runtime.InteropServices;

namespace Pulse.Audio
{
    public abstract class AudioBuffer : Disposable
    {
        private byte[] _dataBuffer;
        private GCHandle _handle;

        protected AudioBuffer(byte[] buffer)
        {
            PcmDataBuffer = buffer;
        }

        public byte[] PcmDataBuffer {
            get { return _dataBuffer; }
            set
            {
                _dataBuffer = value;
                if (_handle.IsAllocated)
                {
                    _handle.Free();
                }

                // Pinning stops the garbage collector from moving the array, so the address taken
                // in SubmitDataBuffer stays valid while the handle is held.
                _handle = GCHandle.Alloc(_dataBuffer, GCHandleType.Pinned);
            }
        }

        protected abstract void SubmitData(PcmFormat format, nint data, int dataSize);

        public void SubmitDataBuffer(PcmFormat format, int pcmDataSize)
        {
            // pcmDataSize is passed on unchanged, so the caller decides how many bytes from the
            // start of the array are submitted.
            SubmitData(format, _handle.AddrOfPinnedObject(), pcmDataSize);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_handle.IsAllocated)
                {
                    _handle.Free();
                }
            }
        }
    }
}
