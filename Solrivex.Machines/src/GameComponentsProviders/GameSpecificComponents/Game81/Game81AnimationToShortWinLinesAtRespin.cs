/*
 * Tests a reposted response on the respin path out of animation, staying on short win lines while
 * gift spins continue.
 */
using Pulse.Fsm;

using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81AnimationToShortWinLinesAtRespin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game81AnimationToShortWinLinesAtRespin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Requires free-spin info whose event is neither "started" nor "added", a current
            // "baseGiftSpin" or "freeGiftSpin" group with count above zero, and no bonus or
            // scatter. A "finished" gift event with a remaining count still passes.
            return re.Response.FreeSpinsInfo != null && (re.Response.FreeSpinsInfo.Event != "started" && re.Response.FreeSpinsInfo.Event != "added") && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin") &&  re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0 && !re.Response.IsBonus && !re.Response.IsScatter;
        }
    }
}
