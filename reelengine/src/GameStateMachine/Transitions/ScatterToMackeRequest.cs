/*
 * Fires on a response whose special symbol groups include one typed madRespin; bonus, free-spins
 * and error fields are not examined.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using System;
  using System.Linq;

  public class ScatterToMackeRequest<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToMackeRequest(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // A null SpecialSymbolGroups fails the check before Any runs, and an empty list gives false
      // as well.
      return re.Response.SpecialSymbolGroups != null &&
        re.Response.SpecialSymbolGroups.Any(x => x.Type.Equals("madRespin"));
    }
  }
}
