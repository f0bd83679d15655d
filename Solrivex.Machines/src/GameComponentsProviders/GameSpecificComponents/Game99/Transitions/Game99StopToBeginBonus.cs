/*
 * Tests each response that arrives on stop. The base RepostEventTransition reposts it toward the
 * begin-bonus state when the test passes.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    /// <summary>
    /// On stop, a bonus starts unless it comes inside a respin group, or the response is
    /// disconnected.
    /// </summary>
    public class Game99StopToBeginBonus<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game99StopToBeginBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Without free-spin info there is no group name to check, so the test falls back to
            // the plain bonus and error-level check below.
            if (re.Response.FreeSpinsInfo != null)
            {
                // A bonus inside the "freeRespin" group returns false even when its error level is
                // not Critical.
                return re.Response.IsBonus && re.Response.FreeSpinsInfo.Name != "freeRespin" && re.Response.ErrorLevel != ErrorLevel.Critical;
            }
            return re.Response.IsBonus && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}
