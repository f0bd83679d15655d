/*
 * Fires when the response carries the IsBonus flag; unlike StopToBeginBonus, a Critical ErrorLevel
 * does not block it.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class ScatterToBonus<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      return re.Response.IsBonus;
    }
  }
}
