/*
 * Supplies a module's immediate-stop action as a condition-based interval that polls the reels
 * engine's stopped flag. The constructor caches that engine from the container's engine provider,
 * so every action built later checks the same engine.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game90ReelsSlotModulePrimaryActionsProvider : SlotModulePrimaryActionsProvider
    {
        private readonly ReelsEngine _reelEngine;
        public Game90ReelsSlotModulePrimaryActionsProvider(ServiceContainer container) : base(container)
        {
            // A direct cast, so construction throws InvalidCastException if the provider's engine
            // is not a ReelsEngine.
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        /// <summary>
        /// Waits until the reels report they have stopped. The 1500 ms duration is the length this
        /// interval action is given.
        /// </summary>
        public override AbstractAction GetImmediatelyStopSlotAction()
        {
            // The lambda reads the cached engine each time it is evaluated, not a value captured
            // now.
            var action = new ConditionIntervalAction(() => _reelEngine.IsSlotStoped);
            action.Duration = 1500;
            
            return action;
        }
    }
}
