/*
 * Builds the action that brings the reels to rest, using the current spin response. The
 * constructor resolves the engine, sound model, state machine and game config from the service
 * container. Each call to GetStopSlotAction then creates a fresh Game145StopAction and keeps it in
 * StopAction.
 */
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Pulse;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game145StopSlotActionProvider : IStopSlotActionProvider
    {

        protected readonly ServiceContainer _container;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly bool _useSounds;

        /// <summary>
        /// Holds the action from the latest GetStopSlotAction call. It is null until the first call
        /// and replaced on each later one.
        /// </summary>
        public Game145StopAction StopAction;


        /// <summary>
        /// Reads ViewReels, WinLines and WinPositions at call time, so it needs the response to be
        /// present. The stop delay always comes from the regular-spin config.
        /// </summary>
        public virtual Pulse.Actions.AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            StopAction = new Game145StopAction(
                                                  _container,
                                                  _reelsEngine,
                                                  _stateMachine.CurrentResponse.ViewReels,
                                                  _stateMachine.CurrentResponse.WinLines,
                                                  _stateMachine.CurrentResponse.WinPositions,
                                                  _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel,
                                                  _useSounds,
                                                  _stopReelsSoundImmediately);
            return StopAction;
        }


        public Game145StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // This explicit cast throws InvalidCastException if the engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

    }
}
