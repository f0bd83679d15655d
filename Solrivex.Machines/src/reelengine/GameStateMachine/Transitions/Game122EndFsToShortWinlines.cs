/*
 * Transition test that passes for a bonus response carrying at least one special symbol group of
 * type "NextQuestInfoGroup", unless its error level is critical.
 */
using System;
using System.Linq;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game122EndFsToShortWinlines<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game122EndFsToShortWinlines(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}
		/// <summary>
		/// Any returns false on an empty group list, so a bonus response without groups fails this
		/// test.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return re.Response.IsBonus && 
                   re.Response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup") && 
                   re.Response.ErrorLevel != ErrorLevel.Critical;
        }
	}
}
