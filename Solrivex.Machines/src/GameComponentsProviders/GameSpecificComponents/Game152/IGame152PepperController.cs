/*
 * Game 152 pepper feature. It turns feature nodes and texts on and off, and eats, collects and
 * removes peppers against a win group and the collect groups. CloseGame takes a line index.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    public interface IGame152PepperController
    {
        AbstractAction EnableFeatureNodes();
        
        AbstractAction DisableFeatureNodes();

        /// <summary>
        /// Needs both the current pepper count and the count after reset, so the implementation can
        /// move from one to the other.
        /// </summary>
        AbstractAction RemovePeppers(SpecialSymbolGroup winGroup, int pepperCount, int pepperAfterReset, List<SpecialSymbolGroup> groupsCollect);
        
        AbstractAction CloseGame(int lineIndex);

        AbstractAction EatPeppers(SpecialSymbolGroup winGroup, int pepperCount);
        
        AbstractAction CollectPeppers(List<SpecialSymbolGroup> payGroups, List<SpecialSymbolGroup> groupsCollect, int pepperCount);
        
        AbstractAction DisableFeatureTexts();

        /// <summary>
        /// The reset and collect values come as doubles and the pepper count as an int. isRecovery
        /// defaults to false, for restoring saved texts.
        /// </summary>
        AbstractAction EnableFeatureTexts(double groupsReset, double groupsCollect, int groupsPepper, bool isRecovery = false);
    }
}
