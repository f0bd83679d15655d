/*
 * Builds the action that stops the reels for this game. The constructor looks up the reel engine,
 * the regular-spin sound model, the state machine and the game config from the container, once.
 * Each GetStopSlotAction call then reads the state machine's current response. It passes that
 * response's view reels, win lines and win positions into a new action, together with the
 * regular-spin stop delay.
 */
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game128StopSlotActionProvider : ReelEngine.GameComponentsProviders.IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        /// <summary>
        /// By default sounds are on and the reel sound is not stopped at once.
        /// </summary>
        public Game128StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The cast throws InvalidCastException if the registered engine is any other engine
            // type.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // The response is read at call time, so each action gets the latest spin result, not
            // one cached when this provider was built.
            return new Game128StopSlotAction(_container,
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately);
        }
    }
}
