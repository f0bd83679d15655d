/*
 * Ends free spins without filtering on bonus, scatter or fake-response flags, so a bonus response
 * can still match.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
  public class StopToEndFreeSpinsWithBonus<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public StopToEndFreeSpinsWithBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // Passes when the previous response was in unfinished free spins and this one is not, or
      // when this one finishes a free or purchased group with non-Critical ErrorLevel; the first
      // branch reads PreviousResponse without a null check, so one must exist.
      return (ResponseHolder.PreviousResponse.IsFreeSpins
          && ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished"
          && !re.Response.IsFreeSpins)
          || (re.Response.FreeSpinsInfo != null
          && re.Response.FreeSpinsInfo.Event == "finished"
          && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased")
          && (re.Response.ErrorLevel != ErrorLevel.Critical));
    }
  }
}
