/*
 * Enumerates whether a state machine runs and where a state is in its enter and exit cycle.
 */
namespace Pulse.Fsm;

public enum State
{
    NotRunning,
    Running
}

public enum StateStatus
{
    Exited,
    Exiting,
    Entering,
    Entered
}
