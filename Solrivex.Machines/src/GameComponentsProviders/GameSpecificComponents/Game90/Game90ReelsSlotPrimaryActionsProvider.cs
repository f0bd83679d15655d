/*
 * Makes the immediate-stop action a condition on the reels engine reporting the slot stopped, with
 * a fixed 1500 duration.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game90ReelsSlotPrimaryActionsProvider : SlotPrimaryActionsProvider
    {
        private readonly ReelsEngine _reelEngine;
        public Game90ReelsSlotPrimaryActionsProvider(ServiceContainer container) : base(container)
        {
            // The engine is fetched once from the container's engine provider. The cast throws if
            // it is not a ReelsEngine.
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public override AbstractAction GetImmediatelyStopSlotAction()
        {
            var action = new ConditionIntervalAction(() => _reelEngine.IsSlotStoped);
            action.Duration = 1500;
            
            return action;
        }
    }
}
