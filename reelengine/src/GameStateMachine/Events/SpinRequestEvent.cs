namespace ReelEngine.GameStateMachine.Events
{
    /// <summary>
    /// A spin request event that force game state machine to send a spin request to our NetEngine interface
    /// </summary>
    public class SpinRequestEvent : RequestEvent
    {

    }
}
