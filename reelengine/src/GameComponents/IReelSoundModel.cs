/*
 * Declares the sounds a reel game exposes: scene nodes for looping backgrounds, and playable
 * instances for spin, stop, acceleration and win events.
 */
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Scene;

namespace ReelEngine.GameComponents
{
    public interface IReelSoundModel: ISoundModel
    {
        Node BackgroundSoundNode { get; }
        Node FreeSpinsBackgroundSoundNode { get; }
        Node RespinSoundNode { get; }
        Node BackgroundSpinSoundNode { get; }
        ISoundInstance StopReelSound { get; }
        ISoundInstance StartSpinSound { get; }
        ISoundInstance WinSound { get; }
        ISoundInstance ReelAccelerationSound { get; }
        /// <summary>
        /// Takes both an anticipator index and a reel index, so each pairing may return a different
        /// instance.
        /// </summary>
        ISoundInstance AnticipatorSound(int anticipator, int reel);
    }
}
