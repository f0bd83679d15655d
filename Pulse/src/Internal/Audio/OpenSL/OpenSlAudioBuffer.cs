/*
 * Holds the native pointer and byte size that the base class passes to SubmitData, so the OpenSL
 * voice can hand them to its player when the buffer is queued or becomes next.
 */
using System;
using Pulse.Audio;

namespace Pulse.Internal.Audio.OpenSL
{
    public class OpenSlAudioBuffer : AudioBuffer
    {
        private IntPtr _data;
        private int _dataSize;

        public OpenSlAudioBuffer(byte[] data) : base(data)
        {
        }
        
        public IntPtr Data
        {
            get { return _data; }
        }

        public int DataSize
        {
            get { return _dataSize; }
        }

        protected override void SubmitData(PcmFormat format, IntPtr data, int dataSize)
        {
            _data = data;
            _dataSize = dataSize;
        }
    }
}
