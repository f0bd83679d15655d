/*
 * StopToFreeSpins limited to free-spins groups named in the configured types or named purchased.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using System.Collections.Generic;
  using System.Linq;

  public class StopToFreeSpinsWithTypes<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    /// <summary>
    /// Accepted group names besides purchased, matched exactly.
    /// </summary>
    private List<string> _types;

    public StopToFreeSpinsWithTypes(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> types)
       : base(sourceState, rootState, responseHolder)
    {
      _types = types;
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // e.g. with types [free], group free, event finished and Count 1 passes; group other with
      // the same values fails, as does group free with event started.
      return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null
         && (_types.Any(x => re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == x) || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased") 
         && re.Response.FreeSpinsInfo.Event != "started" && re.Response.FreeSpinsInfo.Event != "added"
         && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
         && (re.Response.ErrorLevel != ErrorLevel.Critical);
    }
  }
}
