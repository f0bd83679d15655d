/*
 * Chooses the action that stops the reels after a spin. The constructor resolves its dependencies
 * from the container once. GetStopSlotAction then reads the current response from the state
 * machine on each call. It passes that response, the regular spin stop delay, the sound model and
 * the sound flags to a stop action that matches the spin mode.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;
using reelengine.pcl.src.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class SlotStopActionWithReplacedIconsProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly IList<int> _uniqueReelsSymbols;

        private GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// uniqueReelsSymbols may be null; it is passed on only to SlotStopActionWithReplacedIcons.
        /// </summary>
        public SlotStopActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;

            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
        }

        /// <summary>
        /// Every branch reads CurrentResponse, so a response must already be set when this is
        /// called.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            switch (mode)
            {
                case SpinMode.Spin:
                    return new SlotStopActionWithReplacedIcons(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _uniqueReelsSymbols);
                case SpinMode.ReSpin:
                    // The respin stop action receives the whole response rather than separate
                    // reels, lines and positions.
                    return new StopAfterRespinAction(_container, _reelsEngine, _stateMachine.CurrentResponse, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
                case SpinMode.MultiSpin:
                    // With fast spins on, the stop delay is multiplied by seven, so a delay of 0.1
                    // becomes 0.7; otherwise it is unchanged.
                    return new StopAfterMultiSpinAction(_container, _reelsEngine, _stateMachine.CurrentResponse, _fastSpinsProvider.IsFastSpinsEnabled ? _config.RegularSpinConfig.SpinStopDelay * 7 : _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
                // Any other mode falls back to the same action as Spin.
                default:
                    return new SlotStopActionWithReplacedIcons(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _uniqueReelsSymbols);
            }
        }
    }
}
