/*
 * Supplies the stop-slot action for game 179. The constructor resolves the reel engine,
 * regular-spin sound model, state machine and game config from the container. Each
 * GetStopSlotAction call builds a new Game179SlotStopActionWithReplacedIcons from the current spin
 * response and hands it a new StopActionsByReel dictionary, which that action fills with one stop
 * sequence per reel when it builds.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game179SlotStopActionWithReplacedIconsProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly IList<int> _uniqueReelsSymbols;
        private GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// Replaced on every GetStopSlotAction call; after the latest stop action has built, it
        /// holds that action's per-reel sequences.
        /// </summary>
        public Dictionary<int, AbstractAction> StopActionsByReel;

        public Game179SlotStopActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            // Casts the engine from the slot game engine provider to the concrete ReelsEngine; the
            // cast throws if the engine is of another type.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
        }

        /// <summary>
        /// Needs a current response on the state machine, since view reels, win lines and win
        /// positions are read from it; the stop delay and sound model are always the regular-spin
        /// ones.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // A fresh dictionary on each call keeps the action's Add calls from hitting keys left
            // over from a previous spin.
            StopActionsByReel = new Dictionary<int, AbstractAction>();

            return new Game179SlotStopActionWithReplacedIcons(
                _container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, 
                _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, 
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, 
                _stopReelsSoundImmediately, ref StopActionsByReel, _uniqueReelsSymbols);
        }
    }
}
