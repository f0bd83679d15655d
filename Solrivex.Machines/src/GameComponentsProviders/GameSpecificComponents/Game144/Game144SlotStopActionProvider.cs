/*
 * Chooses the stop action for each spin mode. ReSpin gets SlopAfterSpinActionWithIconReplacment,
 * built from the whole current response. Spin and every other mode get a Game144SlotStopAction,
 * built from that response's view reels, win lines and win positions. Services and config are
 * resolved once in the constructor, while the response is read again on each call, so each action
 * reflects the spin in progress.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Creates the stop action for the current spin from the state machine's current response. It
    /// should therefore be called only after that response has arrived.
    /// </summary>
    public class Game144SlotStopActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly IList<int> _uniqueReelsSymbols;

        /// <summary>
        /// useSounds defaults to true and stopReelsSoundImmediately to false, so a provider built
        /// with only a container plays sounds and lets the spin sound fade out when there is no
        /// win.
        /// </summary>
        public Game144SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            var gameEngineProvider = container.GetService<ISlotGameEngineProvider>();
            // A direct cast, so an engine that is not a ReelsEngine throws InvalidCastException
            // here and the provider is never built.
            _reelsEngine = (ReelsEngine) gameEngineProvider.GameEngine;
            var reelSoundModelProvider = container.GetService<IReelSoundModelProvider>();
            // Only the regular-spin sound model and the RegularSpinConfig delay are read, so
            // respins use the same sounds and stop delay as regular spins.
            _regularSpinSoundModel = reelSoundModelProvider.RegularSpinsSoundModel;
            var gameStateModelProvider = container.GetService<IGameStateMachineProvider>();
            _stateMachine = gameStateModelProvider.GameStateMachine;
            var configProvider = container.GetService<IGameConfigProvider>();
            _config = configProvider.GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            // Passed unchanged to both action types. Null turns off the unique-symbol check when
            // reels are marked for icon replacement.
            _uniqueReelsSymbols = uniqueReelsSymbols;
        }

        /// <summary>
        /// Slam stop gets an action that stops with icon replacement. Regular spins and every other
        /// mode fall through to the normal reel-by-reel Game144 stop.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            switch (mode)
            {
                case SpinMode.Spin:
                    // ViewReels is passed as the win tapes, so reel i stops on column i of the
                    // visible view.
                    return new Game144SlotStopAction(_container,
                        _reelsEngine,
                        _stateMachine.CurrentResponse.ViewReels,
                        _stateMachine.CurrentResponse.WinLines,
                        _stateMachine.CurrentResponse.WinPositions,
                        _config.RegularSpinConfig.SpinStopDelay,
                        _regularSpinSoundModel,
                        _useSounds,
                        _stopReelsSoundImmediately, _uniqueReelsSymbols);
                case SpinMode.ReSpin:
                    // This action gets the response object itself rather than its view reels and
                    // win lists.
                    return new SlopAfterSpinActionWithIconReplacment(_container,
                        _reelsEngine,
                        _stateMachine.CurrentResponse,
                        _config.RegularSpinConfig.SpinStopDelay,
                        _regularSpinSoundModel,
                        _useSounds,
                        _stopReelsSoundImmediately, _uniqueReelsSymbols);
            }
            return new Game144SlotStopAction(_container,
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately, _uniqueReelsSymbols);
        }
    }
}
