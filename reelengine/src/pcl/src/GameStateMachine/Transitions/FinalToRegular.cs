/*
 * Gates the move from the final state back to regular play on the connection monitor. The monitor
 * is passed in through the constructor and queried each time the transition is tested.
 */
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    /// <summary>
    /// Leaves the final state only while connected; the response content itself is not examined.
    /// </summary>
    public class FinalToRegular<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        private readonly IConnectionMonitor _connectionMonitor;

        public FinalToRegular(AbstractState sourceState,
                              ExclusiveState rootState,
                              ResponseHolder<TResponse> responseHolder,
                              IConnectionMonitor connectionMonitor)
            : base(sourceState, rootState, responseHolder)
        {
            _connectionMonitor = connectionMonitor;
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // The monitor is read fresh on every test. A response that arrives while disconnected
            // does not match now, but a later one can once the connection returns.
            return _connectionMonitor.IsConnected;
        }
    }
}
