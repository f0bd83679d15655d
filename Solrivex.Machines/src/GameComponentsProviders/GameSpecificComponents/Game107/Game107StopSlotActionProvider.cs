/*
 * Supplies the Game107 stop-reels action and builds a new one on each request from the spin
 * response that the state machine currently holds. The constructor resolves the engine, the
 * regular-spins sound model, the state machine and the game config once; the two sound flags are
 * passed through unchanged.
 */
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    internal class Game107StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        public Game107StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// ViewReels, WinLines and WinPositions are read at call time, so each action reflects
        /// whichever response is current. The stop delay always comes from the regular-spin config.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game107StopSlotAction(
                _container,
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
