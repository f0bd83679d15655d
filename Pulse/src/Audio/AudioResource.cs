/*
 * Base for disposable audio resources that keeps the device they were created for.
 */
namespace Pulse.Audio;

public abstract class AudioResource : DisposableResource
{
    public readonly AudioDevice AudioDevice;

    protected AudioResource(AudioDevice audioDevice) : base()
    {
        AudioDevice = audioDevice;
    }
}
