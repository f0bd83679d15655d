/*
 * Supplies the stop action for each spin: the constructor resolves the reels engine, regular-spin
 * sound model, state machine and game config from the container once, and GetStopSlotAction
 * combines them with the current response's data into a new
 * Game181SlotStopActionWithReplacedIcons.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game181
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Builds a new stop action for each spin from the current response; unlike the Game179
    /// provider it keeps no per-reel actions.
    /// </summary>
    public class Game181SlotStopActionWithReplacedIconsProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly IList<int> _uniqueReelsSymbols;

        public Game181SlotStopActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            // The provider's GameEngine is cast to ReelsEngine, so any other engine type throws
            // InvalidCastException here.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // Only the state machine is kept; its CurrentResponse is read at each call, so a
            // response must be set before GetStopSlotAction runs.
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            // May stay null; it is passed unchanged to the stop action, whose own parameter also
            // defaults to null.
            _uniqueReelsSymbols = uniqueReelsSymbols;
        }

        /// <summary>
        /// The spin mode is ignored; the regular-spin stop delay and sound model are used for every
        /// spin.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // ViewReels becomes the win tapes that Build indexes per reel, so it needs at least
            // ReelCount entries; with 5 reels, indices 0 to 4 are read.
            return new Game181SlotStopActionWithReplacedIcons(
                _container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, 
                _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, 
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, 
                _stopReelsSoundImmediately, _uniqueReelsSymbols);
        }
    }
}
