/*
 * Creates a device buffer for a whole PCM array, submits all of it once and holds a reference to
 * that buffer. On disposal it releases that reference before the base disposal runs.
 */
namespace Pulse.Audio
{
    public class SoundResource : AudioResource
    {
        public readonly PcmFormat Format;
        public readonly AudioBuffer AudioBuffer;

        public SoundResource(AudioDevice device, PcmFormat format, byte[] data) : base(device)
        {
            Format = format;
            AudioBuffer = device.CreateAudioBuffer(data);
            AudioBuffer.SubmitDataBuffer(format, data.Length);
            AudioBuffer.AddReference();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                AudioBuffer.Release();
            }
            base.Dispose(disposing);
        }
    }
}
