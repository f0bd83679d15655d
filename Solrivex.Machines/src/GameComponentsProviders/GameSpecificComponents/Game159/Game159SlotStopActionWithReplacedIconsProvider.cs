/*
 * Creates the stop action for each spin from the state machine's current response and keeps the
 * enumerator's stopping flag in step with the state machine. The constructor resolves the engine,
 * sound model, state machine and config from the container once. Each GetStopSlotAction call then
 * builds a fresh action that uses the current view reels as the stop tapes, along with the current
 * win lines and win positions. That action runs its own reel replacement and cleanup.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game159SlotStopActionWithReplacedIconsProvider : IStopSlotActionProvider
    {
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _useSounds;


        private readonly bool _stopReelsSoundImmediately;
        private readonly ServiceContainer _container;

        private readonly IList<int> _uniqueReelsSymbols;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly LongStoppingIconEnumerator _iconEnumerator;

        /// <summary>
        /// Handlers are attached only when the engine's enumerator is a LongStoppingIconEnumerator,
        /// so they never touch a null enumerator.
        /// </summary>
        public Game159SlotStopActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true,
            bool stopReelsSoundImmediately = false, IList<int> uniqueReelsSymbols = null)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        /// <summary>
        /// Sets only the stopping flag; reel replacement is decided by the action instance.
        /// </summary>
        protected void StoppingEntered()
        {
            _iconEnumerator.IsStopping = true;
        }

        protected void AccelerateEntered()
        {
            _iconEnumerator.IsStopping = false;
        }
        /// <summary>
        /// The mode is not read: every call uses the regular-spin stop delay and the regular sound
        /// model, and needs a current response to exist.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game159SlotStopActionWithReplacedIcons(_container,
                _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately
            , _uniqueReelsSymbols);
        }
    }
}
