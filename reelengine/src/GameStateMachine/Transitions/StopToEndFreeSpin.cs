/*
 * Same end-of-free-spins test as StopToEndCustomFreeSpin, but ResponseHolder.PreviousResponse is
 * read directly, so a previous response must exist when this runs.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
  public class StopToEndFreeSpin<TResponse> : RepostEventTransition<TResponse>
    where TResponse : ISpinResponse
  {
    public StopToEndFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
      : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // e.g. previous response in free spins with event added and current response not in free
      // spins passes through the first branch even if the current ErrorLevel is Critical.
      return !re.Response.IsBonus
             && !re.Response.IsScatter
             && !re.Response.IsFakeResponse
            && ((ResponseHolder.PreviousResponse.IsFreeSpins && ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" && !re.Response.IsFreeSpins)
              || (re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event == "finished" && (re.Response.ErrorLevel != ErrorLevel.Critical)));
    }
  }
}
