/*
 * Chooses the action that starts the reels in game 67. A regular spin gets a Game67SpinAction
 * built from the reels engine, state machine, regular and free-spin configs and sound model. A
 * respin gets a RespinAction that also takes the container and the respin config. All dependencies
 * are resolved once in the constructor, so the services must already be registered at that point.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.Actions;
using IGameComponentProvider = ReelEngine.GameComponentsProviders.IGameComponentProvider;
using ReelEngine.Actions;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game67SpinActionProvider : ISpinActionProvider
    {
        private readonly ServiceContainer _container;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _useSounds;

        public Game67SpinActionProvider(ServiceContainer container, bool useSounds = true)
        {
            _container = container;
            // Throws InvalidCastException if the registered game engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
           
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
        }

        public virtual AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            // Any mode other than Spin and ReSpin falls through to the same regular spin action as
            // Spin.
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game67SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig,
                        _regularSpinSoundModel, _useSounds);
                case SpinMode.ReSpin:
                    return new RespinAction(_container,_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _config.ReSpinConfig,
                        _regularSpinSoundModel, _useSounds, true);
            }
            return new Game67SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig,
                _regularSpinSoundModel, _useSounds);
        }
    }
}
