/*
 * Supplies Game141's stop slot action, building a fresh one on every request from the spin
 * response current at that moment. The engine, the regular spin sound model, the state machine and
 * the game config are resolved once in the constructor. Each GetStopSlotAction call passes the
 * response's view reels, win lines and win positions, along with the regular spin stop delay and
 * sound model, to a new Game141StopSlotAction.
 */
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    internal class Game141StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        /// <summary>
        /// useSounds and stopReelsSoundImmediately are stored unchanged and passed to every action
        /// this provider builds.
        /// </summary>
        public Game141StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// CurrentResponse is read at request time, so one provider serves every spin; its view
        /// reels become the per-reel stop symbols, and a null response would throw here.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game141StopSlotAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }
    }
}
