/*
 * Skips reel anticipation on a reel whose first 1400 symbol sits at row index 3, and leaves every
 * other case to the base provider.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Json;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    internal class Game198NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProviderWithFSSupport
    {
        public Game198NoStbAnticipationProviderWithFSSupport(
            ServiceContainer container, 
            IHierarchicContentManager anticipationContentManager, 
            bool stopPreviousAnticipationSound, 
            bool stopSpinSound = true, 
            bool skipAcceleration = false, 
            Dictionary<int, int> iconMap = null
        ) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
        {
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // IndexOf finds only the first 1400, so a reel with 1400 at rows 1 and 3 still
            // anticipates. Game198SingleSceneIconStopBehaviourProvider likewise counts 1400 as a
            // scatter only on rows 0 to 2.
            if (_gameStateMachine.CurrentResponse.ViewReels[reel].IndexOf(1400) == 3)
            {
                return new EmptyIntervalAction();
            }
            return base.AnticipationAction(reel);
        }
    }
}
