/*
 * Supplies the stop action for regular spins. It resolves the sound model, state machine and
 * config once, in the constructor. On each request it builds a new
 * Game103StopWithAnticipationAction from the state machine's current response.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103AnticipationStopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameComponents.IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        /// <summary>
        /// This flag is passed to the stop action. There, it forces the "stop_sound" variant of the
        /// spin sound even when nothing won.
        /// </summary>
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        /// <summary>
        /// The services are looked up once here, so they must already be registered in the
        /// container when the provider is built.
        /// </summary>
        public Game103AnticipationStopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            this._container = container;
            this._regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            this._stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            this._config = container.GetService<IGameConfigProvider>().GameConfig;
            this._useSounds = useSounds;
            this._stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// The response is read at call time, so a spin response must be current before this runs.
        /// ViewReels is passed as the stop action's win tapes, and the stop delay comes from the
        /// regular-spin config.
        /// </summary>
        public Pulse.Actions.AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return
                new Game103StopWithAnticipationAction(
                    this._container,
                    this._stateMachine.CurrentResponse.ViewReels,
                    this._stateMachine.CurrentResponse.WinLines,
                    this._stateMachine.CurrentResponse.WinPositions,
                    this._config.RegularSpinConfig.SpinStopDelay,
                    _regularSpinSoundModel,
                    this._useSounds,
                    this._stopReelsSoundImmediately);
        }
    }
}
