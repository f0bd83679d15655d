/*
 * Transition test that passes for a bonus response that is not also free spins and has no critical
 * error; a response flagged as both bonus and free spins fails.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game122StopToBeginBonus<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse
	{
		public Game122StopToBeginBonus(AbstractState sourceState, ExclusiveState rootState, 
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			return re.Response.IsBonus && !re.Response.IsFreeSpins && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}
