/*
 * Fires on a response event whose SpecialSymbolGroups contain at least one group typed queen_1,
 * queen_2, queen_3 or queen_4.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using System;
  using System.Linq;

  public class ScatterToAnimation<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToAnimation(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // A null group list short-circuits to false before Any runs, and an empty list also gives
      // false.
      return re.Response.SpecialSymbolGroups != null &&
          re.Response.SpecialSymbolGroups.Any(x =>
          x.Type.Equals("queen_1")
          || x.Type.Equals("queen_2")
          || x.Type.Equals("queen_3")
          || x.Type.Equals("queen_4"));
    }
  }
}
