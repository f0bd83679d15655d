/*
 * Hands the reel-stop step a fresh Game146StopAction on each request. The constructor resolves the
 * engine, regular-spin sound model, state machine and config once. GetStopSlotAction reads the
 * current response at call time, so it must run after that response arrives, and it uses the
 * regular spin stop delay. The newest action is also kept in StopAction.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game146StopSlotActionProvider : IStopSlotActionProvider
    {
        protected readonly ServiceContainer _container;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly bool _useSounds;
       
        /// <summary>
        /// Replaced on every call, so it refers only to the latest spin's stop action.
        /// </summary>
        public Game146StopAction StopAction;

        public virtual AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
             // The response's view reels become the stop targets for each reel, and its win lines
             // and positions decide how the spin sound ends.
             StopAction = new Game146StopAction(_container,
                                    _reelsEngine,
                                    _stateMachine.CurrentResponse.ViewReels,
                                    _stateMachine.CurrentResponse.WinLines,
                                    _stateMachine.CurrentResponse.WinPositions,
                                    _config.RegularSpinConfig.SpinStopDelay,
                                    _regularSpinSoundModel,
                                    _useSounds,
                                    _stopReelsSoundImmediately);

            return StopAction;
        }

        /// <summary>
        /// The engine from the container must be a ReelsEngine, because the explicit cast here
        /// throws otherwise.
        /// </summary>
        public Game146StopSlotActionProvider(ServiceContainer container,
            bool useSounds = true,
            bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }
    }
}
