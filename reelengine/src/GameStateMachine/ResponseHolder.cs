/*
 * Holds the current, previous and current-server spin responses that every transition given this
 * holder reads from.
 */
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine
{
    public class ResponseHolder<TResponse> where TResponse : ISpinResponse
    {
        public TResponse CurrentResponse;
        public TResponse PreviousResponse;
        public TResponse CurrentServerResponse;
    }
}
