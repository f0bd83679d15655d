/*
 * Fires for a non-bonus response with free-spins info whose event is anything other than finished,
 * so started, added and any other value all pass.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class ScatterToCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // FreeSpinsInfo is null-checked before Event is read; the finished case is the one
      // ScatterToEndCustomFreeSpins takes.
      return !re.Response.IsBonus && re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event != "finished";
    }
  }


}
