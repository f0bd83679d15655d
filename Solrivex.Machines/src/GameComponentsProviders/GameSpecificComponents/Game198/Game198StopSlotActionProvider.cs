/*
 * Creates a Game198StopSlotAction each time the reels must stop. The engine, sound model, state
 * machine and config are resolved from the container once, in the constructor. The view reels, win
 * lines and win positions come from the state machine's current response at the moment
 * GetStopSlotAction is called.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

using Pulse.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game198StopSlotActionProvider : IStopSlotActionProvider
    {
        #region Private fields

        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        #endregion


        #region CTOR

        public Game198StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The cast requires the registered game engine to be a ReelsEngine, otherwise it
            // throws InvalidCastException. All four services must already be registered when this
            // provider is constructed, because they are looked up here and not later.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Reads CurrentResponse at call time, so it must be called after the spin response has
        /// arrived. It passes the regular-spin stop delay and sound model for every mode and leaves
        /// perReelSpinStopDelay at its null default.
        /// </summary>
        public Pulse.Actions.AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game198StopSlotAction(_container, _reelsEngine,
                                                 _stateMachine.CurrentResponse.ViewReels,
                                                 _stateMachine.CurrentResponse.WinLines,
                                                 _stateMachine.CurrentResponse.WinPositions,
                                                 _config.RegularSpinConfig.SpinStopDelay,
                                                 _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately
                                                 );
        }
        #endregion
    }
}
