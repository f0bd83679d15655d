/*
 * Holds the free-spins mode chosen through a scatter feature. The mode is the raw symbol id with
 * no formatting and no scene updates. Entering a scatter clears the mode. Free-spins recovery
 * restores it from the first special symbol group whose type equals the group marker.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins
{
    internal class ScatterChoiceFreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
    {
        public string GroupMarker { get; private set; }
        public string[] AllViews { get; private set; }


        public ScatterChoiceFreeSpinsModeProvider(ServiceContainer container, string groupMarker, params string[] allViews)
            : base(container)

        {
            GroupMarker = groupMarker;
            // A null view list becomes an empty array.
            AllViews = allViews ?? new string[0];
        }
        public string CurrentMode { get; private set; }
        public string ModePickerId { get; private set; }
        public void SetMode(string symbolId)
        {
            // Stores the id as given; null is allowed and is how the mode is cleared.
            CurrentMode = symbolId;
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachine = Container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            // Uses the state machine's current response; missing groups give null and leave the
            // mode as it was.
            var specialSymbols = gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                .Where(s => s.Type == GroupMarker)
                .ToList();
            if (specialSymbols != null && specialSymbols.Count != 0)
            {
                // Picks the first matching group; the Count check keeps FirstOrDefault from
                // returning null.
                SetMode(specialSymbols.FirstOrDefault().SymbolId.ToString());
            }
        }
        
        public override void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Clearing on scatter entry means a mode from an earlier round does not carry into the
            // new choice.
            SetMode(null);
        }
    }
}
