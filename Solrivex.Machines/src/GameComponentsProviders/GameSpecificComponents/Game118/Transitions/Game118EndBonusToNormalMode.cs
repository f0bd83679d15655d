/*
 * Fires the transition when the response holds a special symbol group of type "UpdateSpin" whose
 * subtype is not "replace". GetFeatureSymbols narrows the groups by type, and ResponseEventTest
 * then looks for a qualifying subtype among them.
 */
using JetBrains.Annotations;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118.Transitions
{
    public class Game118EndBonusToNormalMode<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        private bool _invertResponseEventTest = false;
        public Game118EndBonusToNormalMode([NotNull] AbstractState sourceState,
                                         [NotNull] ExclusiveState rootState,
                                         [NotNull] ResponseHolder<TResponse> responseHolder,
                                         bool invertResponseEventTest)
            : base(sourceState, rootState, responseHolder)
        {
            _invertResponseEventTest = invertResponseEventTest;
        }


        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            // For example, two UpdateSpin groups with subtypes "replace" and any other value pass.
            // A lone "replace" group, or no UpdateSpin group at all, fails.
            var symbolGroup = GetFeatureSymbols(re.Response)?.FirstOrDefault(arg => arg.SubType != "replace");

            return symbolGroup != null;
        }

        [NotNull]
        protected virtual List<SpecialSymbolGroup> GetFeatureSymbols([NotNull] ISpinResponse current)
        {
            ISpinResponse response = current;
            // Returns an empty list rather than null when the response or its groups are missing
            // or empty. Callers therefore always get a list to filter.
            return response?.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any()
                ? response.SpecialSymbolGroups.Where(arg => arg.Type == "UpdateSpin").ToList()
                : new List<SpecialSymbolGroup>();
        }
    }
}
