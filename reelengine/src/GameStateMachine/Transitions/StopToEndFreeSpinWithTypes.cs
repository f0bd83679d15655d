/*
 * Ends free spins like StopToEndFreeSpin, but the branch on a finished event also requires the
 * current group name to be in the configured types or to be purchased.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using System.Collections.Generic;
  using System.Linq;

  public class StopToEndFreeSpinWithTypes<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    /// <summary>
    /// Group names matched exactly; this filter limits only the finished-event branch, not the
    /// branch that compares with the previous response.
    /// </summary>
    private List<string> _types;

    public StopToEndFreeSpinWithTypes(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> types)
       : base(sourceState, rootState, responseHolder)
    {
      _types = types;
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // PreviousResponse is dereferenced before the second branch is tried, so the holder needs
      // one; e.g. types [free], event finished in group bonusFree fails while group purchased
      // passes.
      return !re.Response.IsBonus
             && !re.Response.IsScatter
             && !re.Response.IsFakeResponse
             && ((ResponseHolder.PreviousResponse.IsFreeSpins && ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" && !re.Response.IsFreeSpins)
             || (re.Response.FreeSpinsInfo != null 
             && re.Response.FreeSpinsInfo.Event == "finished"
             && (_types.Any(x => re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == x)
              || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased")
              && (re.Response.ErrorLevel != ErrorLevel.Critical)));
    }
  }
}
