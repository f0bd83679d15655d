/*
 * Builds the reel-stop action for a regular spin with anticipation. The constructor resolves the
 * regular-spin sound model, the game state machine and the game config from the service container
 * once. Each call to GetStopSlotAction passes the current response's view reels, win lines and win
 * positions, the configured stop delay and both sound flags to a new StopWithAnticipationAction.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.AnticipationComponentProviders
{
    using Pulse.Actions;
    using global::ReelEngine.GameComponentsProviders;
    using global::ReelEngine.GameComponents;
    using global::ReelEngine.GameConfig;
    using Pulse;
    using global::ReelEngine.GameStateMachine;
    using global::ReelEngine.NetAPI;
    using Solrivex.Machines.Slots.ReelsEngine.Actions;

    public class AnticipationStopSlotActionProvider : IStopSlotActionProvider
    {
        /// <summary>
        /// Fields are protected and GetStopSlotAction is virtual, so a subclass can build a
        /// different stop action from the same resolved services.
        /// </summary>
        protected readonly ServiceContainer _container;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly IGameConfig _config;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly bool _useSounds;

        public AnticipationStopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;

            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;

            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// CurrentResponse is read at call time, not in the constructor, so each stop action
        /// carries that spin's result. A response must already be present on the state machine when
        /// this is called.
        /// </summary>
        public virtual AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new StopWithAnticipationAction(
                _container,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately
            );
        }
    }
}
