/*
 * A Game170-specific icon stop behaviour provider that adds no behaviour of its own and relies
 * entirely on its base class.
 */
using System.Collections.Generic;
using Solrivex.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Timer = System.Timers.Timer;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    class Game170SingleSceneIconStopBehaviourWithFSSupportProvider :
        IconStopbehaviors.SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        /// <summary>
        /// All three arguments go to the base unchanged, including the defaults of null skip
        /// positions and false for disabling single spinning.
        /// </summary>
        public Game170SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
        }
    }
}
