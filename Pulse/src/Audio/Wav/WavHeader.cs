/*
 * Holds WAV header fields: descriptor tags, audio layout values, and the data section's size and
 * offset.
 */
namespace Pulse.Audio.Wav;

public struct WavHeader
{
    public byte[] FileDescription;

    public uint FileSize;

    public byte[] WavDescription;

    public byte[] FormatDescription;

    public uint SectionSize;

    public ushort WaveType;

    public ushort Channels;

    public uint SamplePerSec;

    public uint BytesPerSec;

    public ushort BlockAlignment;

    public ushort BitsPerSample;

    public uint DataDescription;

    public uint DataSize;

    public long DataOffset;
}
