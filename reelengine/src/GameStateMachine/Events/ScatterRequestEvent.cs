/*
 * Request event with no payload, told apart from other requests only by type.
 */
namespace ReelEngine.GameStateMachine.Events
{
    public class ScatterRequestEvent : RequestEvent
    {

    }
}
