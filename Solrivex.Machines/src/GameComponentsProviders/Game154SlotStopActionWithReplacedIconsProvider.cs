/*
 * Builds a fresh Game154SlotStopActionWithReplacedIcons each time the state machine asks for a
 * stop action. It uses services resolved once at construction. Each call reads the current
 * response's view reels, win lines and win positions, plus the regular-spin stop delay, and
 * combines them with the stored sound flags and unique symbol list.
 */
using System.Collections.Generic;
using Pulse;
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
    public class Game154SlotStopActionWithReplacedIconsProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        /// <summary>
        /// Handed unchanged to each action, where a reel showing any of these symbols anywhere gets
        /// icon replacement. Null or empty disables that rule.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;

        public Game154SlotStopActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true,
            bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            // Cast to the concrete ReelsEngine, so a different engine type fails here at
            // construction.
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;
        }

        /// <summary>
        /// The mode argument is not read. Every call builds a new action from the response current
        /// at that moment, and that action hooks state-machine events in its own constructor.
        /// </summary>
        public Pulse.Actions.AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game154SlotStopActionWithReplacedIcons(_container, _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds,
                _stopReelsSoundImmediately, _uniqueReelsSymbols);
        }
    }
}
