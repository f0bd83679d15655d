/*
 * Engine, sound model, state machine and game config are resolved once in the constructor and
 * reused for every stop action, while the response data is read fresh on each call, so each stop
 * action gets the spin it stops on.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Creates a new stop action for each spin, using the current response's view reels, win lines
    /// and positions.
    /// </summary>
    public class Game130SlotStopActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// The explicit cast throws InvalidCastException if the provider's engine is another type.
        /// </summary>
        private readonly ReelsEngine _reelsEngine;
        /// <summary>
        /// Every stop action gets this regular-spin sound model.
        /// </summary>
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        /// <summary>
        /// Passed through unchanged; the stop action uses it to pick a hard sound stop over a
        /// fade-out.
        /// </summary>
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        public Game130SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// CurrentResponse must already hold this spin's response, and its ViewReels serve as the
        /// win tapes, one list per reel.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // The SpinStopDelay from the regular spin config is used for every mode, because the
            // mode argument is ignored.
            return new Game130SlotStopAction(
                _container, 
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels, 
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately);
        }
    }
}
