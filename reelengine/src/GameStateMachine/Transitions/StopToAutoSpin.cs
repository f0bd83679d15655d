/*
 * Fires when autospin is on and the response is outside a free-spins run, meaning it has no
 * free-spins info or its free-spins event is finished.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using reelengine.pcl.src.GameComponents;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class StopToAutoSpin<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    private ISpinParams _spinParams;

    public StopToAutoSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, ISpinParams spinParams)
       : base(sourceState, rootState, responseHolder)
    {
      _spinParams = spinParams;
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // The null check comes first so Event is read only when info exists; e.g. AutoSpin true with
      // event added fails, with event finished passes.
      return (re.Response.FreeSpinsInfo == null || re.Response.FreeSpinsInfo.Event == "finished") && _spinParams.AutoSpin;
    }
  }
}
