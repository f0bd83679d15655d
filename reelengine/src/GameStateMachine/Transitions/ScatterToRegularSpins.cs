/*
 * Fires for a response that is neither a bonus nor carries free-spins info, a case none of the
 * bonus or free-spins scatter transitions here accepts.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class ScatterToRegularSpins<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToRegularSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      return !re.Response.IsBonus && re.Response.FreeSpinsInfo == null;
    }
  }
}
