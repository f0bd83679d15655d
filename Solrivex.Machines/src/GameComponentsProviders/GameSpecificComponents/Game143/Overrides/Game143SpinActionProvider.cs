/*
 * Builds the action that starts the reels for this game and picks it by spin mode on each call.
 * The service container is stored at construction because only the respin action takes it. The
 * other arguments come from fields of the base provider.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    public class Game143SpinActionProvider : ReelEngine.DefaultGame.GameComponentsProviders.SpinActionProvider
    {
        private ServiceContainer _container;

        public Game143SpinActionProvider(ServiceContainer container, bool useSounds = true): base(container, useSounds)
        {
            _container = container;
        }

        /// <summary>
        /// Respins get an action that also receives the container and the respin config; every
        /// other mode falls back to the regular spin.
        /// </summary>
        public override AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode) {
                case SpinMode.Spin:
                    return new SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
                case SpinMode.ReSpin:
                    return new RespinAction(_container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig,_config.ReSpinConfig, _regularSpinSoundModel, _useSounds);
            }

            // Any mode not matched above, such as one added later to SpinMode, gets the same
            // action as the Spin case.
            return new SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
        }
    }
}
