/*
 * Supplies the test for this transition on each response event, judged from the incoming response
 * and from the previous response kept in the response holder.
 */
using System.Linq;
using Pulse.Fsm;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    /// <summary>
    /// Moves from Animation to EndFreeSpins when a free spins run is ongoing or ending. Bonus,
    /// scatter, fake and recoverable error responses are excluded.
    /// </summary>
    public class Game81StopToEndFreeSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game81StopToEndFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Passes only if the response is not bonus, scatter or fake, its error level is not
            // Critical, and at least one of these holds: the previous response was free spins not
            // yet "finished", this response is free spins, or this response reports "finished" and
            // has a group named "free". For example, a "finished" response whose only group is
            // "baseGiftSpin" can pass only through the first two branches.
            if (!re.Response.IsBonus
                && !re.Response.IsScatter
                && !re.Response.IsFakeResponse
                &&
                ((ResponseHolder.PreviousResponse.IsFreeSpins
                  &&
                  ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished")
                 || re.Response.IsFreeSpins
                 || (re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event == "finished"
                     && re.Response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))) &&
                (re.Response.ErrorLevel != ErrorLevel.Critical))
            {
                return true;
            }
            return false;
        }
    }
}
