/*
 * Chooses the action that stops the animation-based engine after a spin, keyed by spin mode. The
 * engine is resolved by cast once, in the constructor, and the container is kept for building
 * respin stop actions.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.Actions;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class AnimationGameStopActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly AnimationBasedGameEngine _gameEngine;

        public AnimationGameStopActionProvider(ServiceContainer container)
        {
            _container = container;
            _gameEngine = (AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    // Spin, and any mode not listed here, both use the engine's
                    // StopAnimationAction.
                    return _gameEngine.StopAnimationAction;
                case SpinMode.ReSpin:
                    // A respin gets a new AnimationEngineStopAfterRespinAction on each call.
                    return new AnimationEngineStopAfterRespinAction(_container);
                default:
                    return _gameEngine.StopAnimationAction;
            }
        }
    }
}
