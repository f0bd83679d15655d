/*
 * Repost transition used on the Animation to EndFreeSpins route. It passes a response that is not
 * a bonus, scatter or fake response and that matches either of two end-of-free-spins patterns.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59StopToEndFreeSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game59StopToEndFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }
        
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Because && binds tighter than ||, the inner test is one of two alternatives. In the
            // first, the previous response is in free spins that are not yet "finished" and this
            // response is not free spins. In the second, this response has FreeSpinsInfo with
            // Event "finished", a named group and no Critical error; the Critical check applies to
            // this alternative alone. For example, a regular spin that follows an ongoing free
            // spins round passes through the first alternative.
            return !re.Response.IsBonus &&
                   !re.Response.IsScatter &&
                   !re.Response.IsFakeResponse &&
                   (
                       ResponseHolder.PreviousResponse.IsFreeSpins && ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                       //Not FS spin
                       !re.Response.IsFreeSpins ||
                       re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event == "finished" &&
                       (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" ||
                        re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased" ||
                        re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" ||
                        re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeFrozen") &&
                       re.Response.ErrorLevel != ErrorLevel.Critical
                       );

        }
    }
}
