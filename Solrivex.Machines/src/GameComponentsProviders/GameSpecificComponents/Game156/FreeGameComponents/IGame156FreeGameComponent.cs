/*
 * Game 156 free-game UI. It switches the free-spins panel with an enable flag and a UI state. The
 * wild multiplier group drives the show, collect and hide actions, and a collection with icon
 * replacements drives progress, recovery, animal transforms and collecting icons from a position.
 */
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.FreeGameComponents
{
    public interface IGame156FreeGameComponent
    {
        AbstractAction SwitchToFreeSpinsPanel(bool enableFsUI, string uiState);
        AbstractAction RecoveryProgress(CollectionWithIconReplaceGroup collectionInfo);
        
        /// <summary>
        /// Show, collect and hide all take the same multiplier group, and the names suggest they
        /// are called in that order around a win.
        /// </summary>
        AbstractAction ShowMultipliersOnWilds(Game156WildMultiplierGroup multipliers);
        
        AbstractAction CollectMultipliersOnWilds(Game156WildMultiplierGroup multipliers);
        
        AbstractAction HideMultipliersOnWilds(Game156WildMultiplierGroup multipliers);
        
        AbstractAction WinCurrentPrize();
        
        AbstractAction UpdateProgress(CollectionWithIconReplaceGroup collectionInfo);
        
        AbstractAction TransformAnimals(CollectionWithIconReplaceGroup collectionInfo);
        AbstractAction CollectIconsToProgress(CollectionWithIconReplaceGroup collectionInfo, int position);
    }
}
