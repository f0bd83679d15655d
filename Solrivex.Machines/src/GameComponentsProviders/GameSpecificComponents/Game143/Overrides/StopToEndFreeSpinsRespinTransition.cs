/*
 * Guards a repost-event transition toward the end of free spins. It accepts a response only when
 * its respin chain is over and its free spins have finished. The test reads both the incoming
 * response and the previous one held by the response holder.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    public class StopToEndFreeSpinsRespinTransition<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StopToEndFreeSpinsRespinTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// The transition fires only after the last respin round, on a free-spin "finished" event
        /// of the "free" or "purchased" group, with no bonus, no scatter and no error.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var respinGroup = re.Response.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
            
            // A response whose AdditionalData is not a respin group passes the first clause. The
            // previous-response clause rejects the case where the previous spin had already
            // finished free spins and this response is not a free spin.
            return  (respinGroup == null || respinGroup.RespinCounter >= respinGroup.Groups.Count) &&
                re.Response.IsBonus == false && re.Response.IsScatter == false &&
                (!ResponseHolder.PreviousResponse.IsFreeSpins || ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" || (re.Response.IsFreeSpins)) &&
                   (re.Response.FreeSpinsInfo?.Event == @"finished" && (re.Response.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == @"free" || re.Response.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name == @"purchased") && re.Response.ErrorLevel != ErrorLevel.Critical);
        }
    }
}
