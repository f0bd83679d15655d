/*
 * Narrows a generic repost transition for this game; the only added logic is the response test
 * below, which reads each spin response on its own and keeps no state.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using System.Linq;
    using Pulse.Fsm;
    using ReelEngine;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Events;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    using ReelEngine.NetAPI;

    /// <summary>
    /// Passes on an event that is not an error and either has a "BonusWin" group or is a continuing
    /// free spin.
    /// </summary>
    public class AnimationToCustomShortWinLines<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// All three arguments go unchanged to the base transition.
        /// </summary>
        public AnimationToCustomShortWinLines(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
           // Inside the parentheses && binds tighter than ||, so the critical check covers both
           // branches, and a null group list falls through to the free-spin branch; a "started"
           // free spin passes only with a "BonusWin" group.
           return 
                        re.Response.ErrorLevel != ErrorLevel.Critical
                        && (re.Response.SpecialSymbolGroups != null 
                        && re.Response.SpecialSymbolGroups.Any(group => group.Type == "BonusWin")
                   || re.Response.IsFreeSpins && re.Response.FreeSpinsInfo.Event != "started");
        }
    }
}
