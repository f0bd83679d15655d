/*
 * Decides when the repost-event transition applies. It applies only to a non-fake free-spin
 * response whose event is "groupSwitched" and whose free-spin groups include one named "small".
 */
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    /// <summary>
    /// Переход только для 1st step: FG0, FG1, FG2, FG01, FG02, FG12, FG012
    /// </summary>
    /// <typeparam name="TResponse"></typeparam>
    public class Game190SmallStepSwitchToEndFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game190SmallStepSwitchToEndFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var response = re.Response;

            // && short-circuits, so FreeSpinsInfo and its groups are read only for non-fake
            // free-spin responses.
            return !response.IsFakeResponse &&
                response.IsFreeSpins &&
                response.FreeSpinsInfo.Event == "groupSwitched" &&
                response.FreeSpinsInfo.FreeSpinGroups.Any(group => group.Name == "small");
        }

    }
}
