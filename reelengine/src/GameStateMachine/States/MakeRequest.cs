/*
 * On entry, this state asks a response provider for a new response. It then stores that response
 * in a shared holder as the pending server response, after copying the current response into the
 * previous slot.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.NetAPI;
using System.Threading.Tasks;

namespace ReelEngine.GameStateMachine.States
{
    /// <summary>
    /// State that make request to server and save response to ResponseHolder
    /// </summary>
    /// <typeparam name="TResponse"></typeparam>
    public class MakeRequest<TResponse> : ResponseState
        where TResponse : ISpinResponse
    {
        private readonly IResponseProvider<TResponse> _provider;
        private readonly ResponseHolder<TResponse> _responseHolder;

        public MakeRequest(BaseState parent, IResponseProvider<TResponse> provider, ResponseHolder<TResponse> responseHolder, string id)
            : base(parent, id)
        {
            _provider = provider;
            _responseHolder = responseHolder;
            Id = id;
        }

        private async Task<TResponse> DoRequest(Event e)
        {
            // The provider flag is true when the current response is fake or belongs to free
            // spins; this reads CurrentResponse, so it must be set before entry.
            return await _provider.DoRequest(_responseHolder.CurrentResponse.IsFakeResponse || _responseHolder.CurrentResponse.IsFreeSpins).ConfigureAwait(false);
        }

        protected override async void OnEntered(Event e)
        {
            base.OnEntered(e);
            // OnEntered returns at this await, and the holder is updated only when the response
            // arrives; ConfigureAwait(false) lets that continuation run off the calling context.
            var response = await DoRequest(e).ConfigureAwait(false);
            _responseHolder.PreviousResponse = _responseHolder.CurrentResponse;
            _responseHolder.CurrentServerResponse = response;
        }
    }
}
