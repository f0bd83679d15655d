/*
 * Event carrying a spin response of the given type; the response is set at construction and can
 * only be read.
 */
using Pulse.Events;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Events
{
    public class ResponseEvent<TResponse> : Event
        where TResponse : ISpinResponse
    {
        private readonly TResponse _response;

        public ResponseEvent(TResponse response)
        {
            _response = response;
        }

        public TResponse Response
        {
            get { return _response; }
        }
    }
}
