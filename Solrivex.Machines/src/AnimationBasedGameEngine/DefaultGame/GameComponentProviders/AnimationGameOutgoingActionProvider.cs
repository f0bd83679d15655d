/*
 * Chooses the action that starts a spin on the animation-based engine, keyed by spin mode. The
 * engine is resolved by cast once, in the constructor, and the container is kept for building
 * respin actions.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.Actions;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class AnimationGameOutgoingActionProvider : ISpinActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly AnimationBasedGameEngine _gameEngine;

        public AnimationGameOutgoingActionProvider(ServiceContainer container)
        {
            _container = container;
            _gameEngine = (AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    // Spin, and any mode not listed here, both get the engine's
                    // OutgoingAnimationAction.
                    return _gameEngine.OutgoingAnimationAction;
                case SpinMode.ReSpin:
                    // A respin instead gets a new AnimationEngineRespinAction on each call, built
                    // from the container rather than taken from the engine.
                    return new AnimationEngineRespinAction(_container);
                default:
                    return _gameEngine.OutgoingAnimationAction;
            }
        }
    }
}
