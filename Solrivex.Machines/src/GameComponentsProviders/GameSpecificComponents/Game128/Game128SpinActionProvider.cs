/*
 * Builds the action that starts a reel spin for the given spin mode. The constructor reads the
 * reels engine, the state machine, the regular-spin sound model and the game config from the
 * service container once. GetStartSlotAction then passes these shared references into a new action
 * on each call, so no action is reused between spins.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.Actions;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game128SpinActionProvider : ISpinActionProvider
    {
        private readonly ServiceContainer _container;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Passed unchanged to every action this provider creates. With the default of true,
        /// callers get sound unless they opt out.
        /// </summary>
        protected readonly bool _useSounds;

        public Game128SpinActionProvider(ServiceContainer container, bool useSounds = true)
        {
            _container = container;
            // The explicit cast throws if the slot engine provider supplies an engine of another
            // type, so the provider fails at construction rather than at spin time.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
        }


        public virtual AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            // Respin gets a RespinAction with the respin config. Every other
            // mode, Regular included, gets a Game128SpinAction.
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game128SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                        _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
                case SpinMode.ReSpin:
                    // Unlike Game128SpinAction, RespinAction also receives the container and the
                    // respin config, on top of the regular and free-spin configs.
                    return new RespinAction(_container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _config.ReSpinConfig, _regularSpinSoundModel, _useSounds);
            }

            return new Game128SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
        }
    }
}
