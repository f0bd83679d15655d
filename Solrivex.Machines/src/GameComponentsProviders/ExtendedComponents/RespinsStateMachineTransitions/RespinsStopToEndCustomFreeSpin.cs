/*
 * Transition test for leaving a custom free spin run. The response must not be a bonus, a scatter,
 * a fake response or a critical error. It passes when the previous response was in unfinished free
 * spins and the current one is not, or when the current FreeSpinsInfo reports "finished" for any
 * group or "groupSwitched" into a listed group.
 */
using System.Collections.Generic;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.RespinsStateMachineTransitions
{
    public class RespinsStopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        private readonly List<string> _freeSpinsNames;
        private readonly bool _checkPreviousResponseFSName;

        public RespinsStopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> freeSpinsNames, bool checkPreviousResponseFSName = true) : base(sourceState,
            rootState, responseHolder)
        {
            _freeSpinsNames = freeSpinsNames;
            _checkPreviousResponseFSName = checkPreviousResponseFSName;
        }

        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            // With _checkPreviousResponseFSName true, a switch counts only when it comes from a
            // group outside the list. A move from A to B with both listed does not pass, while
            // false accepts any switch into a listed group.
            return (!re.Response.IsBonus && !re.Response.IsScatter && !re.Response.IsFakeResponse) && 
                   ((ResponseHolder.PreviousResponse.IsFreeSpins &&
                    ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" && !re.Response.IsFreeSpins) ||
                   (re.Response.FreeSpinsInfo != null &&
                    (re.Response.FreeSpinsInfo.Event == "finished" ||
                     (re.Response.FreeSpinsInfo.Event == "groupSwitched" && (
                        _freeSpinsNames.Contains(re.Response.FreeSpinsInfo.Name)) && (!_checkPreviousResponseFSName || !_freeSpinsNames.Contains(ResponseHolder.PreviousResponse.FreeSpinsInfo.Name)))))) &&
                   re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}
