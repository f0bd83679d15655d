/*
 * Narrows the transition from stopping to the bonus. It fires for a bonus response only when free
 * spins are not running or have just started, and only when the error level is not critical.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    using ReelEngine.GameComponents;
    using ReelEngine.NetAPI;
    using Pulse.Fsm;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Events;
    using ReelEngine.GameStateMachine.Transitions;

    class Game136StopToBeginBonus<TResponse> : StopToBeginBonus<TResponse> where TResponse : ISpinResponse
    {
        public Game136StopToBeginBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder) { }

        /// <summary>
        /// During free spins whose event is anything but "started", a bonus response does not
        /// trigger this transition.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return re.Response.IsBonus && (re.Response.IsFreeSpins==false || re.Response.FreeSpinsInfo.Event=="started") && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}
