/*
 * Supplies the reel stop action for the game. Each request builds a
 * Game197SlotStopActionWithReplacedIcons from the current spin response's view reels, win lines
 * and win positions. The regular-spin stop delay and the sound options given to the constructor go
 * in as well. Services are resolved once at construction, but the response is read when
 * GetStopSlotAction is called, so each action reflects whatever response the state machine holds
 * at that moment.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Common.Util;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Кастомный провайдер действия остановки ревёлов для демонстра 197 слота
    /// </summary>
    public class Game197SlotStopActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;

        private readonly ReelsEngine _reelsEngine;

        private readonly IReelSoundModel _regularSpinSoundModel;

        private readonly GameStateMachine<ISpinResponse> _stateMachine;

        private readonly IGameConfig _config;

        private readonly bool _stopReelsSoundImmediately;

        private readonly bool _useSounds;

        /// <summary>
        /// Passed through unchanged to each stop action; null by default.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;

        public Game197SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            // The explicit cast throws at construction if the engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;
        }

        /// <summary>
        /// Every mode, including ReSpin and any other value, builds the same action, and the stop
        /// delay always comes from RegularSpinConfig.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            switch (mode)
            {
                case SpinMode.Spin:
                    return new Game197SlotStopActionWithReplacedIcons(_container, _reelsEngine,
                    _stateMachine.CurrentResponse.ViewReels,
                    _stateMachine.CurrentResponse.WinLines,
                    _stateMachine.CurrentResponse.WinPositions,
                    _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _uniqueReelsSymbols);
                case SpinMode.ReSpin:
                    return new Game197SlotStopActionWithReplacedIcons(_container, _reelsEngine,
                    _stateMachine.CurrentResponse.ViewReels,
                    _stateMachine.CurrentResponse.WinLines,
                    _stateMachine.CurrentResponse.WinPositions,
                    _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _uniqueReelsSymbols);
                default:
                    return new Game197SlotStopActionWithReplacedIcons(_container, _reelsEngine,
                    _stateMachine.CurrentResponse.ViewReels,
                    _stateMachine.CurrentResponse.WinLines,
                    _stateMachine.CurrentResponse.WinPositions,
                    _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _uniqueReelsSymbols);
            }
        }
    }
}
