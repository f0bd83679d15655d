/*
 * Holds, as a list, every special symbol group with the given marker from each new spin response;
 * an optional mapping can filter or reorder the groups before the list is built.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers
{
    public class ResponseDependentSpecialSymbolGroups : ResponseDependentValueHolder<List<SpecialSymbolGroup>>
    {
        public ResponseDependentSpecialSymbolGroups(GameStateMachine<ISpinResponse> gameStateMachine, string marker, System.Func<IEnumerable<SpecialSymbolGroup>, IEnumerable<SpecialSymbolGroup>> additionalMapping = null) : base(
            gameStateMachine,
            response => additionalMapping == null ? ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(response, marker).ToList() : additionalMapping(ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(response, marker)).ToList()) { }

        /// <summary>
        /// An empty list counts as no value, unlike the base check, which only tests for null.
        /// </summary>
        public override bool HasValue => Value != null && Value.Any();

    }
}
