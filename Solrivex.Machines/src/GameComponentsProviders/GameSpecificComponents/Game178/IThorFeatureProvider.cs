/*
 * Game178 hammer feature hooks tied to spin stages: the response being received, the next spin,
 * and before and after collect.
 */
using Pulse.Actions;
using Pulse.Actions.Interval;
using System.Collections.Generic;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public interface IThorFeatureProvider
    {
        void ActivatePutDownIfNeeded(List<int> newReels);

        /// <summary>
        /// Takes win tapes as nested int lists, a list of fall actions and an int delay array, and
        /// returns one combined action.
        /// </summary>
        AbstractAction GetHammerAction(
            List<List<int>> winTapes,
            List<AbstractAction> fallActions,
            int[] reelsDelay);
        
        /// <summary>
        /// Returns an interval action, unlike the other hooks, which return a plain AbstractAction.
        /// </summary>
        AbstractIntervalAction RaiseHammerIfNeeded(List<int> newIcons);
        
        AbstractAction OnResponseReceived();
        
        AbstractAction OnNextSpin();

        AbstractAction BeforeCollect();

        AbstractAction AfterCollect();
    }
}
