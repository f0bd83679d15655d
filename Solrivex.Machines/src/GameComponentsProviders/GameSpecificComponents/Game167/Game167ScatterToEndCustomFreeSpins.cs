/*
 * Repost transition that lets a response leave through this path when free spins have finished or
 * have switched into the "free" group, unless it is a bonus response. The extension registers it
 * from EndScatter to EndFreeSpins.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
	public class Game167ScatterToEndCustomFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
	{
		public Game167ScatterToEndCustomFreeSpins(AbstractState sourceState,
		                                      ExclusiveState rootState,
		                                      ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{
		}

		override protected bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			// A null FreeSpinsInfo short-circuits to false. A switch into "freeRespin" does not
			// qualify, so only "finished" or a switch into "free" passes.
			return !re.Response.IsBonus && (re.Response.FreeSpinsInfo != null &&
			                                (re.Response.FreeSpinsInfo.Event == "finished"
			                                 || (re.Response.FreeSpinsInfo.Event == "groupSwitched"
			                                     && re.Response.FreeSpinsInfo.Name == "free")));
		}
	}
}
