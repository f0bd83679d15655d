/*
 * Transition that fires on a ResumeEvent<TResponse>, whatever the response content.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using Pulse.Events;

  public class ResumeTransition<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
  {
    public ResumeTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    public override bool EventTest(Event e)
    {
      // The base test still runs, but its return value is not used; the outcome depends only on
      // the event type.
      base.EventTest(e);
      var result = false;
      ResumeEvent<TResponse> resumeEvent = e as ResumeEvent<TResponse>;
      if (resumeEvent != null)
      {
        result = true;
      }

      return result;
    }
  }
}
