/*
 * Builds the action that flies a multiplier icon from a reel position to the HUD, using the
 * collect helper inherited from FlyActionHelper with the multiplier scene and its "icon_txt" text
 * node.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Math = System.Math;
using Pulse.Actions;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.CollectProvider
{
    public class Game143CollectProvider : FlyActionHelper, IGame143CollectProvider
    {
        public Game143CollectProvider(ServiceContainer container) : base(container)
        {
            
        }

        public AbstractAction CollectMultiplierToHud(int pos, double multiplier)
        {
            var actionsList = new List<AbstractAction>();
            var collectResult = CollectSceneOnIconToHud(pos, multiplier, true, true, "feature_multiplier.scene",
                "icon_txt");
           // Both actions from the helper run in sequence, Item1 before Item2.
           actionsList.Add( collectResult.Item1);
              actionsList.Add(collectResult.Item2);
            return new SequenceAction(actionsList);
        }
      
    }
}
