/*
 * Transition taken on a StopEvent; once its target state has finished, it posts the held current
 * response to the root state as a new ResponseEvent.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using Pulse.Events;

  public class StopTransition<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public StopTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    public override bool EventTest(Event e)
    {
      // The base test is not called, so only the event type decides whether this transition fires.
      var result = false;
      StopEvent resumeEvent = e as StopEvent;
      if (resumeEvent != null)
      {
        result = true;
      }

      return result;
    }

    protected override void OnUpdate(float time)
    {
      // The event is sent on each update while the target is finished and this transition is not,
      // carrying the response held at that moment.
      if (TargetState.IsFinished() && !IsFinished)
      {
        RootState.SendEvent(new ResponseEvent<TResponse>(ResponseHolder.CurrentResponse));
      }
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // Always true, so any response that reaches this predicate is accepted.
      return true;
    }
  }
}
