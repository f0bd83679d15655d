/*
 * Fires for a non-bonus response with free-spins info whose current group is named free or
 * purchased, whatever its event, so it also matches every response ScatterToEndFreeSpins accepts.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class ScatterToFreeSpins<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      return !re.Response.IsBonus && re.Response.FreeSpinsInfo != null
        && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" 
        || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased");
    }
  }}
