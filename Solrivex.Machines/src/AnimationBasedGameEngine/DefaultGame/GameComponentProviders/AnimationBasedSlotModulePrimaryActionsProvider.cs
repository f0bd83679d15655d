/*
 * Supplies the slot module's primary actions, replacing only the immediate-stop action with one
 * that calls StopAllAnimations on the animation-based engine.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class AnimationBasedSlotModulePrimaryActionsProvider : SlotModulePrimaryActionsProvider
    {
        private readonly AnimationBasedGameEngine _gameEngine;

        public AnimationBasedSlotModulePrimaryActionsProvider(ServiceContainer container) : base(container)
        {
            // The cast throws InvalidCastException if the registered provider's engine is any
            // other engine type.
            _gameEngine = (AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public override AbstractAction GetImmediatelyStopSlotAction()
        {
            return new FuncIntervalAction(_gameEngine.StopAllAnimations, true);
        }
    }
}
