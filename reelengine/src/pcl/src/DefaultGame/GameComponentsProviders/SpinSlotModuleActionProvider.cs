/*
 * Gets the reels engine, game state machine, regular-spin sound model and game config from the
 * service container once, at construction, and keeps them in read-only fields. Each call to
 * GetStartSlotAction builds a new start action from these fields, picked by the spin mode. The
 * provider keeps no state between spins, and it reads the spin configs from the stored game config
 * at each call rather than copying them.
 */
using reelengine.pcl.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    /// <summary>
    /// Builds the action that starts a module spin; RespinAction is used only for ReSpin.
    /// </summary>
    public class SpinSlotModuleActionProvider : ISpinActionProvider
    {
        #region Properties

        /// <summary>
        /// Used only to pass the container on to RespinAction.
        /// </summary>
        private readonly Pulse.ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IGameConfig _config;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Passed unchanged to every action built here; it defaults to false, so actions play no
        /// spin sounds unless the constructor is told otherwise.
        /// </summary>
        private readonly bool _useSounds;

        #endregion Properties

        #region Constructors

        public SpinSlotModuleActionProvider(Pulse.ServiceContainer container, bool useSounds = false)
        {
            _container = container;
            // The explicit cast to the concrete ReelsEngine throws InvalidCastException if the
            // registered engine is some other type, so construction fails early rather than at
            // spin time.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            // The services are looked up only here, so a provider registered in the container
            // after this point is not seen by this instance.
            _useSounds = useSounds;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Builds a new action on each call, so the caller owns it; the spin configs come from
        /// _config at call time, so if the stored config later returns different spin configs, the
        /// next action uses them.
        /// </summary>
        public Pulse.Actions.AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    // Gets both the regular and the free-spin configs.
                    return new SpinAction(_reelsEngine, 
                                           _gameStateMachine,
                                           _config.RegularSpinConfig, 
                                           _config.FreeSpinConfig, 
                                           _regularSpinSoundModel, 
                                           _useSounds);

                case SpinMode.ReSpin:
                    // Unlike SpinAction, this also gets the container and the respin config.
                    return new RespinAction(_container,
                                             _reelsEngine, 
                                             _gameStateMachine, 
                                             _config.RegularSpinConfig, 
                                             _config.FreeSpinConfig, 
                                             _config.ReSpinConfig, 
                                             _regularSpinSoundModel, 
                                             _useSounds,
                                             true);
                                             
                // Any other mode falls back to a normal spin.
                default:
                    // Takes exactly the same arguments as the Spin case.
                    return new SpinAction(_reelsEngine, 
                                           _gameStateMachine,
                                           _config.RegularSpinConfig, 
                                           _config.FreeSpinConfig, 
                                           _regularSpinSoundModel, 
                                           _useSounds);
            }
        }

        #endregion Methods
    }
}
