/*
 * Picks the action that starts the reels for a given spin mode. The constructor fetches the reels
 * engine, state machine, regular-spin sound model, game config and reel-start provider from the
 * service container once, and GetStartSlotAction hands them to a new action on every call. Regular
 * and unrecognised modes get an ExtendedSpinAction with the reel-start provider, while re-spin and
 * multi-spin actions instead take the container and the re-spin config. The protected fields let a
 * subclass override GetStartSlotAction and reuse the same services.
 */
#region using directives

using Pulse;

using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

using reelengine.pcl.Actions;
using reelengine.pcl.src.GameComponentsProviders;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    using Pulse.Actions;

    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions;

    public class ExtendedSpinActionProvider : ISpinActionProvider
    {
        #region Fields

        /// <summary>
        /// Kept only to pass on to the re-spin and multi-spin actions.
        /// </summary>
        private readonly ServiceContainer _container;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly ReelEngine.GameConfig.IGameConfig _config;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        protected readonly bool _useSounds;
        private readonly IReelStartActionProvider _reelStartActionProvider;

        #endregion

        #region Constructors and Destructors

        public ExtendedSpinActionProvider(ServiceContainer container, bool useSounds = true)
        {
            _container = container;
            // The engine is cast to ReelsEngine, so construction throws an InvalidCastException if
            // the registered engine is of another type.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            // Only ExtendedSpinAction receives this provider; the re-spin and multi-spin actions
            // never see it.
            _reelStartActionProvider = container.GetService<IReelStartActionProvider>();

            // The same flag goes to every action built here, so turning it off silences all spin
            // modes at once.
            _useSounds = useSounds;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Each spin mode gets its own action; re-spin uses smart-hold, multi-spin does not, and
        /// unknown modes fall back to the regular spin.
        /// </summary>
        public virtual AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    // The regular spin reads both the regular and free-spin configs but not
                    // ReSpinConfig.
                    return new ExtendedSpinAction(
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds,
                        _reelStartActionProvider);
                case SpinMode.ReSpin:
                    return new RespinAction(
                        _container,
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _config.ReSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds,
                        useFixedPositionToIconCreation:true);
                // Takes the same arguments as the re-spin case; only the fixed-position flag
                // differs.
                case SpinMode.MultiSpin:
                    return new MultiSpinAction(
                     _container,
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _config.ReSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds,
                     useFixedPositionToIconCreation: false);
                // Builds the same action as the Spin case, so a change to one should be copied to
                // the other.
                default:
                    return new ExtendedSpinAction(
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds,
                        _reelStartActionProvider);
            }
        }

        #endregion
    }
}
