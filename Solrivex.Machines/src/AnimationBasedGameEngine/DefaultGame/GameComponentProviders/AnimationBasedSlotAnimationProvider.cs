/*
 * Stops every running engine animation as soon as the slot state machine enters its
 * ImmediatelyStop state. The constructor casts the registered game engine to
 * AnimationBasedGameEngine, so that engine type must be the one registered.
 */
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class AnimationBasedSlotAnimationProvider : SlotAnimationProviderBase
    {
        private AnimationBasedGameEngine _gameEngine;

        public AnimationBasedSlotAnimationProvider(Pulse.ServiceContainer container) : base(container)
        {
            _gameEngine = (AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _stateMachine.ImmediatelyStop.Entered += OnImmediatelyStopEntered;
        }

        private void OnImmediatelyStopEntered()
        {
            _gameEngine.StopAllAnimations();
        }
    }
}
