using System;
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.CollectFeature
{
    /// <summary>
    /// Provides features for game #144. Collect crystal, multipliers and touch wild.
    /// </summary>
    public interface IGame144CollectFeature
    {
        /// <summary>
        /// Colleting animations on each reel for crystals
        /// </summary>
        AbstractAction ProcessFeatureResponseForCrystalsCollect(List<SpecialSymbolGroup> groups);
        
        /// <summary>
        /// Collecting crystal animations on multipliers
        /// </summary>
        AbstractAction CollectMultipliersToHud(IList<int?> positions, IList<int?> multipliers);
        
        
        /// <summary>
        /// When touch wildFeature is activated, token walk action is not so simple (lows are draged before the main collecting)
        /// Actions are stored in this method and executed after second crystal ingredient.
        /// ConsumeHoldInMachineFeature
        /// </summary>
        void AddCollectForAsyncExecution(AbstractAction action);

        /// <summary>
        /// Indicates that holded collect are finished and you can call touch wild transform.
        /// </summary>
        Boolean IsAsyncCollectionFinished();

        /// <summary>
        /// Animate crystal collection from position to shop
        /// </summary>
        AbstractAction CollectCrystalsForShop(int pos, double countOfCrystals);
    }
}
