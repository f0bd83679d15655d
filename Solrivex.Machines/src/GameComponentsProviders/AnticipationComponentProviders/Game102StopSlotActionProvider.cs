/*
 * Creates a Game102StopAction when the reels are asked to stop. It uses services resolved once
 * from the container in the constructor and reads the state machine's current response at call
 * time for view reels, win lines and win positions. The stop delay comes from the regular-spin
 * config, and both sound flags pass straight through.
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
    using Pulse.Scene;

    public class Game102StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        /// <summary>
        /// useSounds defaults to true and stopReelsSoundImmediately to false; both are only stored
        /// here and forwarded to every stop action built.
        /// </summary>
        public Game102StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;

            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;

            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// Unlike the anticipation provider, this method is not virtual and the fields are private,
        /// so a subclass cannot change which action is built.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game102StopAction(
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
