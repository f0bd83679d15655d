/*
 * Recognizes, at initialization, a response that resumes free spins already under way. The event
 * must be neither "started" nor "added", and the current group must be "free" or "purchased" with
 * spins left. The response must also not be a scatter.
 */
using JetBrains.Annotations;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118.Transitions
{
    public class Game118InitToFreeSpinsRecovery<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// When true, a response flagged as bonus can still trigger recovery; when false, bonus
        /// responses are excluded.
        /// </summary>
        [NotNull]
        private readonly bool _isCanTriggeredByBonus;

        public Game118InitToFreeSpinsRecovery(
            [NotNull] AbstractState sourceState,
            [NotNull] ExclusiveState rootState,
            [NotNull] ResponseHolder<TResponse> responseHolder,
            bool isCanTriggeredByBonus = false)
            : base(sourceState, rootState, responseHolder)
        {
            _isCanTriggeredByBonus = isCanTriggeredByBonus;
        }
        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            return re.Response.FreeSpinsInfo != null
                   && re.Response.FreeSpinsInfo.Event != "started"
                   && re.Response.FreeSpinsInfo.Event != "added"
                   && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased")
                   && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
                   && (_isCanTriggeredByBonus || !re.Response.IsBonus)
                   && !re.Response.IsScatter;
        }

    }
}
