/*
 * Game5's actions provider adds no behaviour of its own. Every icon, flight, meter and reset
 * action comes from ProgressiveBonusActionsProvider, and the constructor only fixes the flight
 * duration at 500 and turns off the shared logo scene.
 */
using Pulse;
using Pulse.Events;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

using ReelEngine.Actions;
using System.Runtime.CompilerServices;
using Pulse.Fsm;

using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

using Solrivex.BaseViews;
using Solrivex.Common;

using MetroLog;


namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    /// <summary>
    /// Uses all base behaviour, passing the same fixed 500 and false as the other game providers.
    /// </summary>
    public class Game5ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        #region implemented members
        /// <summary>
        /// No hiddenNode is passed, so TryChangeDrawOrders never swaps draw orders during flights,
        /// and playIconSound keeps its default of true.
        /// </summary>
        public Game5ProgressiveBonusActionsProvider( ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName )
            :base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false)
        {
        }
        #endregion
    }
}
