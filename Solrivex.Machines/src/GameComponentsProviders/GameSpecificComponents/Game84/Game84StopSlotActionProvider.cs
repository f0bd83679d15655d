/*
 * Picks the action that stops the reels at the end of a spin. The constructor resolves the sound
 * model, state machine, reels engine, game config and fast-spins controller from the service
 * container once. GetStopSlotAction reads the state machine's current response on each call, so it
 * needs a response to have arrived first. Both branches get the same view reels, win lines, win
 * positions, stop delay and sound flags.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Chooses which action stops the slot for a spin.
    /// </summary>
    public class Game84StopSlotActionProvider : IStopSlotActionProvider
    {
        /// <summary>
        /// The container is kept so that each Game84StopAction can resolve its own services from
        /// it.
        /// </summary>
        private readonly ServiceContainer _container;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly ReelsEngine _reelsEngine;
        private readonly FastSpinsController _fastSpinsController;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        /// <summary>
        /// By default sounds are on and the spin sound fades out unless there are wins.
        /// </summary>
        public Game84StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The cast needs the engine to be the concrete ReelsEngine; any other engine type
            // throws InvalidCastException here.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            // The controller is resolved by its concrete type. Its flag is read again on every
            // call, so toggling fast spins takes effect at the next stop.
            _fastSpinsController = container.GetService<FastSpinsController>();
        }
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // With fast spins on, the generic StopAction is used, so there is no acceleration or
            // TNT anticipation.
            if (_fastSpinsController.IsFastSpinsEnable)
            {
                // The generic StopAction takes the engine directly rather than the container.
                return new StopAction(_reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                       _stateMachine.CurrentResponse.WinPositions,
                        _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
            }
            // Otherwise the game-specific stop is used, with the view reels of the current
            // response as the stop tapes.
            return new Game84StopAction(_container, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }
    }
}
