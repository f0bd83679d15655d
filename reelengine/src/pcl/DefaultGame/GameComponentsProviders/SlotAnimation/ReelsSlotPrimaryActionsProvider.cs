/*
 * Supplies a primary slot action set whose immediate-stop action checks the reel engine's
 * IsSlotStoped flag instead of issuing a stop itself.
 */
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;

namespace reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation
{
    public class ReelsSlotPrimaryActionsProvider : SlotPrimaryActionsProvider
    {
        private readonly ReelsEngine _reelEngine;
        public ReelsSlotPrimaryActionsProvider(ServiceContainer c) : base(c)
        {
            // The cast throws if the provided game engine is not a ReelsEngine.
            _reelEngine = (ReelsEngine) c.GetService<ISlotGameEngineProvider>().GameEngine;
        }
        
        public override Pulse.Actions.AbstractAction GetImmediatelyStopSlotAction()
        {
            return new ConditionAction(() => _reelEngine.IsSlotStoped);
        }
    }
}
