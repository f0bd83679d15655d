/*
 * Holds the first special symbol group that carries the given marker in each new spin response, or
 * null when the response has none; the base class refreshes it when a state is entered.
 */
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers
{
    public class ResponseDependentSpecialSymbolGroup : ResponseDependentValueHolder<SpecialSymbolGroup>
    {
        public ResponseDependentSpecialSymbolGroup(GameStateMachine<ISpinResponse> gameStateMachine, string marker) 
            : base(
                gameStateMachine,
                response =>
                    ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(response, marker).FirstOrDefault())
        { }
    }
}
