/*
 * Picks and builds the stop-slot action for a spin mode, using services resolved once in the
 * constructor: the reels engine, the regular spin sound model, the state machine and the game
 * config. Each call makes a fresh action from the state machine's current response, so a response
 * must be set before it is called. The three constructor options pass unchanged into every action.
 */
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Builds the stop action for the current spin. It reads the response when each action is
    /// requested, not when the provider is constructed.
    /// </summary>
    public class Game124SlotStopActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        /// <summary>
        /// When false, the stop action fades the spin sound out unless the spin has win lines or
        /// win positions. When true, it always cuts the sound at once.
        /// </summary>
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        /// <summary>
        /// Null by default. The stop action then skips its unique-symbol test and picks reels by
        /// their high symbols alone.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;

        public Game124SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            // Unlike an as-cast, this cast throws if the engine is not a ReelsEngine, so a wrong
            // engine fails here, at construction.
            _reelsEngine = (ReelsEngine)(object)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;
        }

        /// <summary>
        /// Free spins get the icon-replacing stop action. Regular spins and any other mode use the
        /// title's own stop action.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            switch (mode)
            {
                case SpinMode.Spin:
                    // ViewReels goes in as the win tapes, so reel i stops on the response's symbol
                    // list at index i.
                    return (new Game124SlotStopAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, this._stopReelsSoundImmediately, _uniqueReelsSymbols));
                case SpinMode.ReSpin:
                    // Respins also take their stop delay from RegularSpinConfig and their
                    // sounds from the regular sound model.
                    return new GameComponents.SlopAfterSpinActionWithIconReplacment(_container, _reelsEngine, _stateMachine.CurrentResponse, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _uniqueReelsSymbols);
            }
            // Any mode other than Spin and ReSpin reaches this line and gets the same action as
            // Spin, with the regular-spin delay and sounds.
            return new Game124SlotStopAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, this._stopReelsSoundImmediately, _uniqueReelsSymbols);
        }
    }
}
