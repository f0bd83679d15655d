/*
 * Lists the states an audio player reports, including a Disposed state.
 */
namespace Pulse.AudioPlayers;

public enum PlayerState
{
    Stopped,
    Playing,
    Paused,
    Disposed
}
