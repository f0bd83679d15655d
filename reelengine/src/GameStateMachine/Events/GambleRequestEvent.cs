/*
 * Request event that records whether a gamble succeeded, fixed at construction.
 */
namespace ReelEngine.GameStateMachine.Events
{
    public class GambleRequestEvent : RequestEvent
    {
        public GambleRequestEvent(bool success)
        {
            Success = success;
        }

        public bool Success { get; private set; }
    }
}
