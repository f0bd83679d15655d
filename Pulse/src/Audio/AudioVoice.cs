/*
 * Base voice that stores a volume starting at 1.0 and passes each change to the derived SetVolume.
 * It raises Disposed when disposed through Dispose(true).
 */
using System;

namespace Pulse.Audio;

public abstract class AudioVoice : AudioObject
{
    private float _volume;

    protected AudioVoice(AudioDevice device) : base(device)
    {
        _volume = 1.0f;
    }

    public float Volume
    {
        get => _volume;
        set { _volume = value; SetVolume(_volume); }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // AudioDevice listens to this event to drop the voice from its pool.
            Disposed?.Invoke(this);
        }
    }

    public event Action<AudioVoice> Disposed;
    protected abstract void SetVolume(float volume);
}
