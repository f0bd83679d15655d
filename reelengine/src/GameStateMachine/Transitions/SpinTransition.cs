/*
 * Fires on a SpinRequestEvent, whatever response is held.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using Pulse.Events;

  public class SpinTransition<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public SpinTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    public override bool EventTest(Event e)
    {
      // The base test runs for every event but its result is not used, so response predicates
      // never decide this transition.
      base.EventTest(e);
      var result = false;
      SpinRequestEvent spinRequestEvent = e as SpinRequestEvent;
      if (spinRequestEvent != null)
      {
        result = true;
      }

      return result;
    }
  }
}
