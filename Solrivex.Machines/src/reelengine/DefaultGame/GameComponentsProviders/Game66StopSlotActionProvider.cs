/*
 * Produces the stop action for game 66. On each request it builds a Game66StopAction from the
 * state machine's current spin response (view reels, win lines, win positions), plus the
 * regular-spin stop delay and sound model. Services are resolved once in the constructor, but the
 * response is read only when an action is requested. The call must therefore come after the state
 * machine holds the response for the spin being stopped.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using IGameComponentProvider = ReelEngine.GameComponentsProviders.IGameComponentProvider;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game66StopSlotActionProvider : IStopSlotActionProvider
    {
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly bool _useSounds;
        private ServiceContainer _container;

        /// <summary>
        /// spinMode is not consulted, so every mode gets the same regular-spin stop action.
        /// </summary>
        public virtual AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            return new Game66StopAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                    _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }

        public Game66StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The game engine from the slot engine provider must be a ReelsEngine, or this cast
            // throws InvalidCastException.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }
    }
}
