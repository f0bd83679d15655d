/*
 * Like StopToBeginFreeSpin, but only for free-spins groups whose name is in the configured type
 * list or is purchased.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using System.Collections.Generic;
  using System.Linq;

  public class StopToBeginFreeSpinsWithTypes<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    /// <summary>
    /// Group names accepted besides purchased; an empty list leaves purchased as the only match.
    /// </summary>
    private List<string> _types;

    public StopToBeginFreeSpinsWithTypes(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> types)
       : base(sourceState, rootState, responseHolder)
    {
      _types = types;
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // Names are compared exactly with ==; e.g. with types [free], group free with event added
      // passes, while group super with event started fails unless super is listed.
      return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null
          && (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added")
          && (_types.Any(x => re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == x) || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased")
          && (re.Response.ErrorLevel != ErrorLevel.Critical);
    }
  }
}
