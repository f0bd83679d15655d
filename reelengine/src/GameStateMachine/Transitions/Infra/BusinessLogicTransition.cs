/*
 * Abstract base for transitions that fire on a spin response: EventTest passes only
 * ResponseEvent<TResponse> events to the subclass predicate ResponseEventTest and rejects all
 * others, and the shared ResponseHolder lets subclasses compare current and previous responses.
 */
namespace ReelEngine.GameStateMachine.Transitions.Infra {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.NetAPI;
  using Pulse.Events;

  public abstract class BusinessLogicTransition<TResponse> : AbstractTransition, IResponseTransition<TResponse>
     where TResponse : ISpinResponse
  {
    /// <summary>
    /// CurrentResponse and PreviousResponse read through this holder on every access, so it must be
    /// set by the constructor before they are used.
    /// </summary>
    public ResponseHolder<TResponse> ResponseHolder { get; private set; }

    public TResponse CurrentResponse { get { return ResponseHolder.CurrentResponse; } }
    public TResponse PreviousResponse { get { return ResponseHolder.PreviousResponse; } }

    protected BusinessLogicTransition(AbstractState sourceState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState)
    {
      ResponseHolder = responseHolder;
    }

    public override bool EventTest(Event e)
    {
      var resumeEvent = e as ResponseEvent<TResponse>;
      if (resumeEvent != null)
      {
        return ResponseEventTest(resumeEvent);
      }

      return false;
    }

    /// <summary>
    /// Subclasses decide on the response content here; EventTest reaches it only for
    /// ResponseEvent&lt;TResponse&gt;.
    /// </summary>
    protected abstract bool ResponseEventTest(ResponseEvent<TResponse> re);
  }
}
