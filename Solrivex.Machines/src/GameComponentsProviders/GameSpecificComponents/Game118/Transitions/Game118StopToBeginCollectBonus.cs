/*
 * Sends a stopped spin into the collect-bonus flow when the response is a non-critical bonus whose
 * bonus type is "spec". The constructor flag can invert the result, so the same class then accepts
 * exactly the responses it would otherwise reject.
 */
using JetBrains.Annotations;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118.Transitions
{
    public class Game118StopToBeginCollectBonus<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        private bool _invertResponseEventTest = false;
        public Game118StopToBeginCollectBonus([NotNull] AbstractState sourceState,
                                         [NotNull] ExclusiveState rootState,
                                         [NotNull] ResponseHolder<TResponse> responseHolder,
                                         bool invertResponseEventTest)
            : base(sourceState, rootState, responseHolder)
        {
            _invertResponseEventTest = invertResponseEventTest;
        }


        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            var result =
                re.Response.IsBonus
                && re.Response.BonusInfo?.type == "spec"
                && re.Response.ErrorLevel != ErrorLevel.Critical;
            // With inversion on, a non-bonus response, for example, yields true.
            if (_invertResponseEventTest)
            {
                return !result;
            }

            return result;
        }
    }
}
