/*
 * Repost transition that accepts a response only for a quiet automatic spin: a free spin or an
 * autospin, with no bonus, no scatter, a total win of zero, no win positions and an error level
 * below critical.
 */
using System.Linq;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class AnimationToMakeRequest<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        private ISpinParams _spinParams;

        public AnimationToMakeRequest(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, ISpinParams spinParams) : base(sourceState, rootState, responseHolder)
        {
            _spinParams = spinParams;
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // WinPositions may be null, and null and empty both count as no winning lines, so a
            // free-spin response with TotalWin 0 and WinPositions null passes.
            return  !re.Response.IsBonus && !re.Response.IsScatter && (re.Response.IsFreeSpins || _spinParams.AutoSpin)
                   && re.Response.TotalWin == 0 && (re.Response.WinPositions == null || !re.Response.WinPositions.Any())
                   && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}
