/*
 * Decides whether a spin response means that free spins were added, so the machine can move from
 * BeginFreeSpins to FreeSpins as registered in Game140GameStateMachines.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
	using Pulse.Fsm;
	using ReelEngine.GameStateMachine;
	using ReelEngine.GameStateMachine.Events;
	using ReelEngine.GameStateMachine.Transitions;
	using ReelEngine.GameStateMachine.Transitions.Infra;
	using ReelEngine.NetAPI;

	public class Game140StopToAddedFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
	    public Game140StopToAddedFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
	    {
	    }
    
	    /// <summary>
	    /// Every condition must hold: no bonus, no scatter, FreeSpinsInfo present with Event equal
	    /// to "added", and ErrorLevel not Critical. FreeSpinsInfo is null-checked before Event is
	    /// read, and a response with IsScatter true is rejected even when Event is "added".
	    /// </summary>
	    protected override bool ResponseEventTest(ResponseEvent<TResponse> re) => !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event == "added" && re.Response.ErrorLevel != ErrorLevel.Critical;
    }
}
