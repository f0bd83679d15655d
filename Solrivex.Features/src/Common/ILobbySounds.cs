/*
 * Exposes lobby sound state, frame pulse and volume, plus suspending and resuming sound.
 */
using Pulse;
namespace Solrivex.Features.Common
{
    public interface ILobbySounds
    {
        IFramePulse FramePulse { get;}
        bool IsBgSoundPlaying { get; }
        float SoundVolume { get; }

        void SuspendSound();
        void ResumeSound();

        void SetVolume(float volume);
    }
}
