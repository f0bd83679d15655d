/*
 * Fires for a non-bonus response whose free-spins event is exactly finished; among non-bonus
 * responses with free-spins info it accepts exactly those ScatterToCustomFreeSpins rejects.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class ScatterToEndCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToEndCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      return !re.Response.IsBonus && re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event == "finished";
    }
  }
}
