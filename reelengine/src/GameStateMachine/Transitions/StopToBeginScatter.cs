/*
 * Fires for a scatter response that is not a bonus and whose ErrorLevel is not Critical; a
 * response flagged both bonus and scatter fails here but matches StopToBeginBonus.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class StopToBeginScatter<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public StopToBeginScatter(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      return !re.Response.IsBonus && re.Response.IsScatter && (re.Response.ErrorLevel != ErrorLevel.Critical);
    }
  }
}
