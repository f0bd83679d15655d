/*
 * Fires for an ordinary spin result: not bonus, not scatter, no free-spins info and ErrorLevel not
 * Critical.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class StopToRegularSpin<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public StopToRegularSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // Any free-spins info, even a finished one, excludes the response here, whereas
      // StopToAutoSpin accepts a finished one.
      return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo == null
         && (re.Response.ErrorLevel != ErrorLevel.Critical);
    }
  }
}
