/*
 * Narrows the inherited event test for resume events: a ResumeEvent<TResponse> passes only if the
 * base test also passes and its response is non-bonus with a free-spins event of started or added;
 * any other event keeps the base result.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;
  using Pulse.Events;

  public class ScatterToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
  {
    public ScatterToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    public override bool EventTest(Event e)
    {
      var resumeEvent = e as ResumeEvent<TResponse>;
      if (resumeEvent != null)
      {
        // base.EventTest runs first, so the response fields are read only when it passes; a null
        // FreeSpinsInfo stops the chain before Event is read.
        return base.EventTest(e) 
          && !resumeEvent.Response.IsBonus
          && resumeEvent.Response.FreeSpinsInfo != null
          && (resumeEvent.Response.FreeSpinsInfo.Event == "started"
            || resumeEvent.Response.FreeSpinsInfo.Event == "added");
      }
      else
        return base.EventTest(e);
    }
  }
}
