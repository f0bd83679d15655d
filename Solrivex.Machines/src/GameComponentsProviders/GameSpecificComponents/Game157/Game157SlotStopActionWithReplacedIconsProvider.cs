/*
 * Creates a stop action for each spin from the game state machine's current response, and keeps
 * the last one created so its per-reel stop sequences can be read. GetStopSlotAction must run
 * before GetPerReelStopAction can return any entries. Until then, and until the stored action has
 * run its Build, the per-reel map is empty.
 */
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game157SlotStopActionWithReplacedIconsProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        private readonly IList<int> _uniqueReelsSymbols;

        /// <summary>
        /// Replaced on every GetStopSlotAction call, and can also be set from outside.
        /// </summary>
        public Game157SlotStopActionWithReplacedIcons CurrentStopAction { get; set; }

        public Game157SlotStopActionWithReplacedIconsProvider(ServiceContainer container, 
            bool useSounds = true, bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;
        }

        public IDictionary<int, Pulse.Actions.AbstractAction> GetPerReelStopAction()
        {
            // Before any stop action exists, this returns a new empty dictionary sized for the
            // reel count, so callers get no entries rather than null.
            return CurrentStopAction?.GetCurrentStopActions ?? new Dictionary<int, Pulse.Actions.AbstractAction>((int)_reelsEngine.ReelConfig.ReelCount);
        }

        /// <summary>
        /// Each stop uses the regular spin stop delay and sound model, with the current response's
        /// view reels as the reel win tapes.
        /// </summary>
        public Pulse.Actions.AbstractAction GetStopSlotAction(SpinMode mode)
        {
            CurrentStopAction = new Game157SlotStopActionWithReplacedIcons(_container, _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, 
                _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, 
                _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _uniqueReelsSymbols);
            return CurrentStopAction;
        }
    }
}
