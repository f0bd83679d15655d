/*
 * Chooses the action that stops the reels in game 67, matching the start choice in
 * Game67SpinActionProvider. A regular spin gets a Game67StopAction fed with the current response's
 * view reels, win lines and win positions, plus the whole response. A respin gets a
 * StopAfterRespinAction that takes the response and the container. Both use the regular-spin stop
 * delay, the sound model and the two sound flags given to the constructor. The response is read
 * from the state machine at call time, so it must already be set for the current spin.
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
using System.Threading;
using Timer = System.Timers.Timer;
using reelengine.pcl.src.Actions;
using reelengine.pcl.Actions;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game67StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly bool _useSounds;

        public virtual AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            // Modes other than Spin and ReSpin get the same stop action as Spin.
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game67StopAction(_reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                           _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _stateMachine.CurrentResponse);
                case SpinMode.ReSpin:
                    // The delay comes from RegularSpinConfig here too, as in the Spin branch.
                    return new StopAfterRespinAction(_container, _reelsEngine, _stateMachine.CurrentResponse, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
            }
            return new Game67StopAction(_reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                           _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _stateMachine.CurrentResponse);
        }

        /// <summary>
        /// useSounds defaults to true and stopReelsSoundImmediately to false; both pass unchanged
        /// into whichever stop action is built.
        /// </summary>
        public Game67StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }
    }
}
