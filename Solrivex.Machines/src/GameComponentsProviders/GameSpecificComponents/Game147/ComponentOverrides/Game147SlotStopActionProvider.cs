/*
 * Resolves the reel engine, regular spin sound model, game state machine and game config once at
 * construction, then hands them to a fresh stop action on each request. Response data is read only
 * when an action is requested, so each action sees the spin that is about to stop. Each new action
 * wires its own stopping and accelerate handlers, which it removes when the slot stops.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Builds a new stop action per spin from the current response's view reels, win lines and
    /// positions, using the regular spin stop delay for every mode.
    /// </summary>
    public class Game147SlotStopActionProvider : IStopSlotActionProvider
    {
        private readonly IGameConfig _config;
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _stateMachine;
        /// <summary>
        /// Passed unchanged to each action, where any of these ids seen anywhere on a visible reel
        /// marks that reel for the long-stopping replacement; null turns that check off.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        public Game147SlotStopActionProvider(ServiceContainer container,
            bool useSounds = true, 
            bool stopReelsSoundImmediately = false, 
            IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            _uniqueReelsSymbols = uniqueReelsSymbols;
            // A direct cast, so construction throws if the engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }
        
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // The mode argument is not used. View reels serve as the stop tapes, and the regular
            // sound model is passed even during free spins.
            return new Game147SlotStopAction(_container,
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately,
                _uniqueReelsSymbols);
        }
    }
}
