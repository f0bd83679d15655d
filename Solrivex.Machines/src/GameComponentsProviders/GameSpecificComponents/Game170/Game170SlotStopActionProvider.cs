/*
 * Supplies the action that stops the reels. Each request builds a new Game170StopAction from the
 * state machine's current response: view reels, win lines and win positions. It also passes the
 * regular-spin stop delay, the regular-spin sound model and the two sound flags. The extension
 * creates this provider with the default flags.
 */
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    class Game170SlotStopActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;

        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        /// <summary>
        /// The services are resolved once here, so later stop requests reuse the same sound model,
        /// state machine and config.
        /// </summary>
        public Game170SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false) 
        {
            _container = container;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;

            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }
        
        /// <summary>
        /// The current response is read when this method is called, so it must be set by then; the
        /// regular-spin delay and sound model are used for every mode.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game170StopAction(
                _container,
                _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }
    }
}
