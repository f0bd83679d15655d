/*
 * Builds the stop action for one module, named by the module id given at construction, from the
 * state machine's current spin response. The engine, sound model, state machine and config are
 * looked up once in the constructor. The response is read only when GetStopSlotAction runs, so it
 * must be called after the state machine holds the response for the spin being stopped. Spin and
 * any other mode take only this module's view reels, win lines and win positions. ReSpin passes
 * the full response.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    /// <summary>
    /// Builds the stop action for a module from that module's entry in the current modular spin
    /// response.
    /// </summary>
    public class StopSlotModuleActionProvider : IStopSlotActionProvider
    {
        #region Properties

        /// <summary>
        /// Kept only to pass on to StopAfterRespinAction.
        /// </summary>
        private ServiceContainer _container;

        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;

        protected readonly ReelsEngine _reelsEngine;

        /// <summary>
        /// Null when the current response is not a ModularSpinResponse; the stop actions below
        /// dereference it.
        /// </summary>
        private ModularSpinResponse SpinResponse => _stateMachine.CurrentResponse as ModularSpinResponse;

        /// <summary>
        /// Passed as the last argument to both kinds of stop action; it defaults to false.
        /// </summary>
        protected readonly bool _stopReelsSoundImmediately;
        /// <summary>
        /// The key into ModuleReelStates that ties this provider to a single module's entry in the
        /// response.
        /// </summary>
        private readonly string _moduleId;
        private readonly bool _useSounds;

        #endregion Properties

        #region Constructors

        public StopSlotModuleActionProvider(Pulse.ServiceContainer container, string moduleId, bool useSounds = false, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _moduleId = moduleId;

            _useSounds = useSounds;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Each use of SpinResponse reads the state machine's current response again, so the Spin
        /// case does its cast and lookup three times on one call.
        /// </summary>
        public virtual Pulse.Actions.AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    // The response must hold an entry for _moduleId, or the dictionary lookup
                    // throws.
                    return new StopAction(_reelsEngine, SpinResponse.ModuleReelStates[_moduleId].ViewReels, SpinResponse.ModuleReelStates[_moduleId].WinLines, SpinResponse.ModuleReelStates[_moduleId].WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);

                // In all three cases the stop delay comes from RegularSpinConfig, even for a
                // respin.
                case SpinMode.ReSpin:
                    // A respin stop gets the whole response rather than this module's entry.
                    return new StopAfterRespinAction(_container, _reelsEngine, SpinResponse, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
                default:
                    // Takes the same arguments as the Spin case, so an unlisted mode also needs
                    // this module's entry in the response.
                    return new StopAction(_reelsEngine, SpinResponse.ModuleReelStates[_moduleId].ViewReels, SpinResponse.ModuleReelStates[_moduleId].WinLines, SpinResponse.ModuleReelStates[_moduleId].WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
            }
        }

        #endregion Methods
    }
}
