/*
 * Declares a decoder contract that reads PCM bytes into a caller buffer and may seek. It also
 * declares the PCM format record and a voice-state enum.
 */
using System;

namespace Pulse.Audio;

public enum SourceVoiceState
{
    Played,
    Paused,
    Stopped
}

public struct PcmFormat
{
    public int Channels;
    public int Bits;
    public int SampleRate;
}

public interface IAudioDecoder : IDisposable
{
    long PcmLength
    {
        get;
    }
    PcmFormat Format { get; }
    double Duration { get; }

    int Read(byte[] buffer, int offset, int length);

    bool CanSeek();

    long Seek(long offset);
}
