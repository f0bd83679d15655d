/*
 * Overrides the slot's immediate-stop action so it runs the animation-based engine's
 * StopAllAnimations, leaving the other primary actions to SlotPrimaryActionsProvider.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class AnimationBasedSlotPrimaryActionsProvider : SlotPrimaryActionsProvider
    {
        private readonly AnimationBasedGameEngine _gameEngine;

        public AnimationBasedSlotPrimaryActionsProvider(ServiceContainer container) : base(container)
        {
            // Resolved once at construction; the cast throws if the provider's engine is not an
            // AnimationBasedGameEngine.
            _gameEngine = (AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public override AbstractAction GetImmediatelyStopSlotAction()
        {
            return new FuncIntervalAction(_gameEngine.StopAllAnimations, true);
        }
    }
}
