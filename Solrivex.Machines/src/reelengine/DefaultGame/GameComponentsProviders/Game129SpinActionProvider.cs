/*
 * Maps a spin mode to the action that starts a spin. Regular spins and any unlisted mode get a
 * Game129SpinAction, while re-spins get a RespinAction that also receives the container and the
 * re-spin config. The reels engine, state machine, sound model and config are resolved once in the
 * constructor and shared by every action created here.
 */
using Pulse.Actions;
using reelengine.pcl.Actions;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game129SpinActionProvider : ISpinActionProvider
    {
        /// <summary>
        /// Kept only to hand to RespinAction.
        /// </summary>
        private readonly Pulse.ServiceContainer _container;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _useSounds;

        public Game129SpinActionProvider(Pulse.ServiceContainer container, bool useSounds = true)
        {
            _container = container;
            // The explicit cast throws InvalidCastException if the registered game engine isn't a
            // ReelsEngine.
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
        }

        /// <summary>
        /// This method is virtual, so a derived provider can change the mapping while reusing the
        /// protected fields resolved in the constructor.
        /// </summary>
        public virtual AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game129SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                    _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);

                case SpinMode.ReSpin:
                    return new RespinAction(_container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                        _config.FreeSpinConfig, _config.ReSpinConfig, _regularSpinSoundModel, _useSounds, true);

                default:
                    return new Game129SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                    _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
            }
        }
    }
}
