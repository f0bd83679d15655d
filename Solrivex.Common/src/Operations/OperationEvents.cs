/*
 * Event identifiers for suspending and resuming sound playback.
 */
namespace Solrivex.Common.Operations
{
    public enum OperationEvents
    {
        SuspendSounds,
        ResumeSounds,
    }
}
