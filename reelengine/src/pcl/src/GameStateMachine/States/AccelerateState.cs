/*
 * A state that, on entry, asks the response provider for a new spin response and stores it in the
 * shared response holder, unless a transition has asked it to skip that request for this one
 * visit.
 */
using System.Threading.Tasks;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.States
{
    public class AccelerateState<TResponse> : ResponseState where TResponse : ISpinResponse
    {
        private readonly IResponseProvider<TResponse> _provider;
        private readonly ResponseHolder<TResponse> _responseHolder;

        /// <summary>
        /// Set to true by the begin-respin transitions and cleared in OnExit, so it covers only the
        /// next entry.
        /// </summary>
        public bool SkipNetworkRequest { get; set; }

        public AccelerateState(
            BaseState parent,
            IResponseProvider<TResponse> provider,
            ResponseHolder<TResponse> responseHolder,
            string id)
            : base(parent, id)
        {
            _provider = provider;
            _responseHolder = responseHolder;
            Id = id;
            SkipNetworkRequest = false;
        }

        private async Task<TResponse> DoRequest(Event e)
        {
            // The flag passed to the provider is true when the current response is fake or belongs
            // to free spins.
            return await _provider.DoRequest(_responseHolder.CurrentResponse.IsFakeResponse || _responseHolder.CurrentResponse.IsFreeSpins)
                                  .ConfigureAwait(false);
        }

        protected override void OnExit(Event e)
        {
            SkipNetworkRequest = false;
            base.OnExit(e);
        }

        protected override async void OnEntered(Event e)
        {
            base.OnEntered(e);
            if (SkipNetworkRequest) return;

            TResponse response = await DoRequest(e).ConfigureAwait(false);
            // The old current response is moved to PreviousResponse before the new one is stored,
            // keeping the last response available.
            _responseHolder.PreviousResponse = _responseHolder.CurrentResponse;
            _responseHolder.CurrentServerResponse = response;
        }
    }
}
