/*
 * Names three playback states: stopped, playing and paused. Stopped is first, so it is the default
 * value.
 */
namespace Solrivex.Machines.Slots {
    public enum SoundState {
        Stopped,
        Playing,
        Paused
    }
}
