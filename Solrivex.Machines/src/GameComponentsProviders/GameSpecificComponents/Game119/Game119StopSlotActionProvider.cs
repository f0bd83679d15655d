/*
 * The provider resolves the reels engine, regular-spin sound model, state machine and game config
 * from the container once, when it is constructed. Each GetStopSlotAction call then builds a stop
 * action from the state machine's current response (view reels, win lines and win positions) and
 * the configured regular-spin stop delay. The action extends the anticipation stop action. When
 * the engine's icon enumerator is a LongStoppingIconEnumerator, the action also ties the
 * enumerator's IsStopping flag to the state machine's Stopping and Accelerate states.
 */
using System.Collections.Generic;

using Solrivex.Machines.Slots.ReelsEngine.Actions;

using Pulse;
using Pulse.Actions;

using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game119
{
    class Game119StopSlotActionProvider : IStopSlotActionProvider
    {
        readonly Pulse.ServiceContainer _container;
        readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        readonly IReelSoundModel _regularSpinSoundModel;
        readonly GameStateMachine<ISpinResponse> _stateMachine;
        readonly ReelEngine.GameConfig.IGameConfig _config;
        readonly bool _stopReelsSoundImmediately;
        readonly bool _useSounds;

        public Game119StopSlotActionProvider(Pulse.ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The cast throws InvalidCastException if the provided game engine is not this
            // ReelsEngine type.
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // CurrentResponse is read at call time rather than construction time, so this must be
            // called once a spin response is current; otherwise the member access throws.
            return new Game119StopSlotAction(
                _container,
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately);
        }
    }

    public class Game119StopSlotAction : StopWithAnticipationAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;

        public Game119StopSlotAction(ServiceContainer container, ReelEngine.GameComponents.ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines,
            IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
            : base(container, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            var reel = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The `as` cast yields null for any other enumerator type, which skips the hook wiring
            // entirely.
            var iconEnumerator = reel.IconsEnumerator as LongStoppingIconEnumerator;
            // Because of the short-circuit, FirstFor is only consulted for a long-stopping
            // enumerator.
            if (iconEnumerator != null && StateMachineHooks<Game119StopSlotAction>.FirstFor(_gameStateMachine, iconEnumerator))
            {
                // The handlers are added once per state machine and enumerator, so later actions
                // reuse them.
                _gameStateMachine.Stopping.Entered += () => iconEnumerator.IsStopping = true;
                // IsStopping is set on entering Stopping and cleared on entering Accelerate, so it
                // is true only from a stop request until the next acceleration.
                _gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
            }
        }
    }
}
