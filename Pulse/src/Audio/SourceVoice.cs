/*
 * Tracks a voice's play state under its own lock and calls the derived Do* methods only on allowed
 * transitions: Play from Stopped, Pause from Played, Resume from Paused, and Stop from Played or
 * Paused. A call made in any other state does nothing. The state changes before the derived call
 * runs.
 */
using System;

namespace Pulse.Audio;

public abstract class SourceVoice : AudioVoice
{
    private SourceVoiceState _state;

    public readonly PcmFormat Format;
    /// <summary>
    /// This lock is separate from AudioDevice's lock, so a device-wide pause or resume holds the
    /// device lock and then takes each voice's lock in turn.
    /// </summary>
    protected readonly object LockObject = new();

    protected SourceVoice(AudioDevice device, PcmFormat format) : base(device)
    {
        Format = format;
        _state = SourceVoiceState.Stopped;
    }

    public SourceVoiceState State {
        get { return _state; }
    }

    protected abstract void DoEnqueBuffer(AudioBuffer buffer);
    protected abstract void DoPlay();
    protected abstract void DoPause();
    protected abstract void DoResume();
    protected abstract void DoStop();

    public void EnqueBuffer(AudioBuffer buffer)
    {
        lock (LockObject)
        {
            DoEnqueBuffer(buffer);
        }
    }

    public void Play()
    {
        lock (LockObject)
        {
            if (State == SourceVoiceState.Stopped)
            {
                _state = SourceVoiceState.Played;
                DoPlay();
            }
        }
    }

    public void Pause()
    {
        lock (LockObject)
        {
            if (State == SourceVoiceState.Played)
            {
                _state = SourceVoiceState.Paused;
                DoPause();
            }
        }
    }

    public void Resume()
    {
        lock (LockObject)
        {
            if (State == SourceVoiceState.Paused)
            {
                _state = SourceVoiceState.Played;
                DoResume();
            }
        }
    }

    public void Stop()
    {
        lock (LockObject)
        {
            if (State == SourceVoiceState.Played || State == SourceVoiceState.Paused)
            {
                _state = SourceVoiceState.Stopped;
                DoStop();
            }
        }
    }

    /// <summary>
    /// Derived classes call this to raise BufferEnd. Nothing here changes State when a buffer ends,
    /// so the voice stays Played until Stop is called.
    /// </summary>
    protected void DoBufferEnd()
    {
        BufferEnd?.Invoke();
    }

    public event Action BufferEnd;
}
