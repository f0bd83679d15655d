/*
 * Builds a fresh Game150 stop action each time one is requested, using services resolved once at
 * construction. The constructor takes the reels engine, the regular-spin sound model, the game
 * state machine and the game config from the container. GetStopSlotAction then reads the state
 * machine's current spin response and the configured stop delay, and passes them on together with
 * the stored sound flags and the unique symbol list.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150;
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game150SlotStopActionWithReplacedIconsProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        /// <summary>
        /// Handed unchanged to every action built; null means no unique-symbol rule is applied by
        /// the action.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;

        public Game150SlotStopActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true,
            bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            // The provider's engine is cast to the concrete ReelsEngine, so any other engine type
            // throws InvalidCastException here rather than later during a spin.
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;
        }

        /// <summary>
        /// The mode argument is not read. View reels, win lines and win positions come from
        /// whatever response is current at call time, and each call creates a new action object.
        /// </summary>
        public Pulse.Actions.AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game150SlotStopActionWithReplacedIcons(_container, _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds,
                _stopReelsSoundImmediately, _uniqueReelsSymbols);
        }
    }
}
