/*
 * Fires on any response event while autospin is off; the response itself is not inspected.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using reelengine.pcl.src.GameComponents;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class ShortToRegular<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    /// <summary>
    /// AutoSpin is read from this object at each test rather than captured at construction.
    /// </summary>
    private ISpinParams _spinParams;

    public ShortToRegular(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, ISpinParams spinParams)
       : base(sourceState, rootState, responseHolder)
    {
      _spinParams = spinParams;
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      return !_spinParams.AutoSpin;
    }
  }
}
