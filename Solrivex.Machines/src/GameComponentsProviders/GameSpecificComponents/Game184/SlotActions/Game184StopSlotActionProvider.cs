/*
 * Builds a fresh Game184StopSlotAction on each request. It takes the win tapes, lines and
 * positions from the state machine's current response, and a per-reel stop delay from the regular
 * spin config scaled by game constants. The regular spin config and regular sound model are used
 * whatever SpinMode is passed.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.SlotActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game184StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// Supplies SpinStopDelayMultiplier, which needs an entry for every reel index up to
        /// ReelCount - 1.
        /// </summary>
        private Game184Constants _constants;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        public Game184StopSlotActionProvider(ServiceContainer container,
            bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _constants = container.GetService<Game184Constants>();
            // The engine from the provider is cast through object to the concrete ReelsEngine.
            _reelsEngine = (ReelsEngine)(object)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            var perReelSpinStopDelay = new int[_reelsEngine.ReelConfig.ReelCount];
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                // Each reel's delay is the base delay times that reel's multiplier, truncated
                // toward zero by the int cast: 300 * 1.5 gives 450, and 300 * 0.33 gives 99.
                perReelSpinStopDelay[i] =
        (int)(_config.RegularSpinConfig.SpinStopDelay * _constants.SpinStopDelayMultiplier[i]);
            }

            // Passes both the single base delay and the per-reel delays, with the response's
            // ViewReels used as the win tapes.
            return new Game184StopSlotAction(_container, _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately,
                perReelSpinStopDelay);
        }
    }
}
