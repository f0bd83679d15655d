/*
 * Fires for a response whose free-spins info is named freeFrozen and that is neither a bonus nor a
 * scatter.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class WaitRequestToStop<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public WaitRequestToStop(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // FreeSpinsInfo.Name is compared here rather than CurrentFreeSpinsGroup.Name; null info
      // fails before Name is read.
      return re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Name == "freeFrozen" && !re.Response.IsBonus && !re.Response.IsScatter;
    }
  }
}
