/*
 * Base for audio objects that keeps the device they belong to.
 */
namespace Pulse.Audio;

public abstract class AudioObject : Disposable
{
    public readonly AudioDevice AudioDevice;

    protected AudioObject(AudioDevice audioDevice)
    {
        AudioDevice = audioDevice;
    }
}
