/*
 * Reads a PCM WAV stream. ReadHeader parses the RIFF and format fields and scans the chunks for
 * the data chunk. The constructor leaves the stream at the start of the samples, and Read and Seek
 * work relative to that point, never past the block-aligned PCM length.
 */
using System.IO;

namespace Pulse.Audio.Wav;

public class WavAudioDecoder : Disposable, IAudioDecoder
{
    private const int PcmFormat = 1;
    private const int StandartFormatChunkSize = 16;
    /// <summary>
    /// The four ASCII bytes of the data chunk id, read as a little-endian UInt32.
    /// </summary>
    private const uint DataHeader = 'a' << 24 | 't' << 16 | 'a' << 8 | 'd';

    private readonly Stream _stream;
    private readonly PcmFormat _format;
    private readonly long _pcmLength;
    private readonly double _duration;
    private readonly long _offset;

    public static bool IsCompatible(Stream st)
    {
        var desc = new[] { 'W', 'A', 'V', 'E' };
        var isWav = true;

        // Reads from the stream's current position and advances it. Wave type 1 and the WAVE tag
        // are checked; the leading RIFF id is not.
        var header = ReadHeader(st);
        isWav &= header.WaveType == PcmFormat;

        for (var i = 0; i < 4; i++)
        {
            isWav &= (header.WavDescription[i] == desc[i]);
        }

        return isWav;
    }

    private static WavHeader ReadHeader(Stream st)
    {
        var wavHeader = new WavHeader();
        var binReader = new BinaryReader(st);

        wavHeader.FileDescription = binReader.ReadBytes(4);
        wavHeader.FileSize = binReader.ReadUInt32();
        wavHeader.WavDescription = binReader.ReadBytes(4);
        wavHeader.FormatDescription = binReader.ReadBytes(4);
        wavHeader.SectionSize = binReader.ReadUInt32();
        wavHeader.WaveType = binReader.ReadUInt16();
        wavHeader.Channels = binReader.ReadUInt16();
        wavHeader.SamplePerSec = binReader.ReadUInt32();
        wavHeader.BytesPerSec = binReader.ReadUInt32();
        wavHeader.BlockAlignment = binReader.ReadUInt16();
        wavHeader.BitsPerSample = binReader.ReadUInt16();

        uint offset = 0;
        // A format chunk longer than 16 bytes is followed by a 16-bit extension size, which the
        // first seek below skips.
        if (wavHeader.SectionSize != StandartFormatChunkSize)
            offset = (uint)binReader.ReadInt16();

        // Each pass skips the previous chunk's payload, then reads the next id and size. If there
        // is no data chunk, the loop ends at the end of the stream and the data fields stay 0.
        while (st.Seek(offset, SeekOrigin.Current) < st.Length)
        {
            var desc = binReader.ReadUInt32();
            offset = binReader.ReadUInt32();
            if (desc == DataHeader)
            {
                wavHeader.DataDescription = desc;
                wavHeader.DataSize = offset;
                wavHeader.DataOffset = st.Position;

                break;
            }
        }

        return wavHeader;
    }

    public WavAudioDecoder(Stream stream)
    {
        _stream = stream;
        _stream.AddReference();

        // The header is read from the current position, so the stream must sit at the start of the
        // RIFF header.
        var header = ReadHeader(stream);

        _offset = header.DataOffset;

        _format = new PcmFormat
        {
            Bits = header.BitsPerSample,
            Channels = header.Channels,
            SampleRate = (int)header.SamplePerSec,
        };

        // Bytes divided by byte rate: 176400 bytes at 44100 Hz, 2 channels and 16 bits give 176400
        // / 176400 = 1.0 second.
        _duration = (double)header.DataSize
            / (_format.SampleRate * _format.Channels * _format.Bits / 8);

        // Rounds down to whole sample frames: 1003 bytes with 4-byte blocks give 1000.
        _pcmLength = header.DataSize - header.DataSize % header.BlockAlignment;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _stream.Release();
        }
    }

    public int Read(byte[] buffer, int offset, int length)
    {
        var pos = _stream.Position - _offset;
        // With 1000 PCM bytes, pos 900 and length 256, only 100 bytes are read. At the end the
        // length becomes 0.
        if (pos + length > _pcmLength)
            length = (int)(_pcmLength - pos);

        return _stream.Read(buffer, offset, length);
    }

    public bool CanSeek()
    {
        return _stream.CanSeek;
    }

    public long Seek(long offset)
    {
        // The offset is relative to the data start, but the returned position is absolute within
        // the stream.
        return _stream.Seek( offset + _offset, SeekOrigin.Begin);
    }

    public long PcmLength => _pcmLength;
    public PcmFormat Format => _format;
    public double Duration => _duration;
}
