/*
 * Stops the reels one at a time for a Game146 spin and runs the sounds, long spins, moving-wild
 * step and anticipations around each stop. Build turns on IsStopping in the shared icon
 * enumerator, which then swaps icons until the state machine enters Accelerate. For each reel it
 * queues a wait, an optional acceleration, the stop and the anticipation step, then ends by
 * waiting for the whole slot to stop. Begin subscribes OnSlotStoped, the constructor subscribes
 * OnReelStoped, and OnSlotStoped removes both, so one instance serves one spin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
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
    public class Game146StopAction : BuildAction
    {
        protected readonly ReelsEngine _engine;
        /// <summary>
        /// Target view columns, one list per reel, passed to StopReel for that reel.
        /// </summary>
        protected readonly List<List<int>> _winTapes;
        protected readonly List<Line> _winLines;
        protected readonly int _spinStopDelay;
        protected readonly bool _useSounds;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly IReelSoundModel _reelSounds;

        protected IList<ReelWinPostion> _winPositions;
        private LongStoppingIconEnumerator _iconEnumerator;
        private AbstractIntervalAction _firstReelStopAction = new EmptyIntervalAction();

        private SpinViewController _spinViewController;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private IAnticipationConfig _anticipationConfig;
        private ReelsEngine _reelsEngine;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private Game146MovingWildAnimationProvider _movingWildAnimationProvider;

        /// <summary>
        /// The stop action for reel 0, set by Build and read through FirstReelAction; it is null
        /// until Build runs.
        /// </summary>
        private AbstractAction _firstReelAction;
        /// <summary>
        /// The same engine as _engine, cast to the multi-scene type; it carries the reel-stop event
        /// and AccelerateReel, so the engine must be of that type.
        /// </summary>
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        protected ISpinConfig _spinConfig;
        /// <summary>
        /// The regular-spin sound model from the container, used for the long_spin sound;
        /// _reelSounds is the model passed in, and it drives the spin and anticipator sounds.
        /// </summary>
        protected IReelSoundModel _reelSoundModel;
        public AbstractAction FirstReelAction => _firstReelAction;

        public Game146StopAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
        {
            _engine = engine;
            _winTapes = winTapes;
            // A null list becomes empty so that OnSlotStoped can call Any on it.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;

            // Null when the engine's enumerator is of another type; Build checks for that before
            // it sets IsStopping.
            _iconEnumerator = _engine.IconsEnumerator as LongStoppingIconEnumerator;
            _spinViewController = container.GetService<SpinViewController>();
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _movingWildAnimationProvider = container.GetService<Game146MovingWildAnimationProvider>();

            _reelEngine = _engine as MultiSceneReelsEngineV2;
            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelEngine.DefaultGame.GameComponents.ReelSoundModel;

            // Accelerate turns stopping off, so the enumerator stops replacing icons during a long
            // spin. A stop action is made for every spin, so this handler is added once per state
            // machine and enumerator.
            var iconEnumerator = _iconEnumerator;
            if (StateMachineHooks<Game146StopAction>.FirstFor(_gameStateMachine, iconEnumerator))
                _gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
            _reelEngine.ReelStoped += OnReelStoped;
        }

        /// <summary>
        /// Stops the long_spin sound once a reel stops that no "Activated" group covers through its
        /// current or previous positions; when there is no such group at all, the sound is left
        /// alone. With one group on reel 2, the stop of reel 2 leaves the sound playing and the
        /// stop of any other reel stops it.
        /// </summary>
        private void OnReelStoped(int reel)
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated") &&
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated" && (g.Positions.Any(p => reel == _reelsEngine.GetReelByPosition(p.Value)) || g.PreviousPositions.Any(p => reel == _reelsEngine.GetReelByPosition(p.Value))))) {
                _reelSoundModel.GetSoundInstance("long_spin").Stop("default");
            }
        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // From here the enumerator swaps configured icons near the win indices, until
            // Accelerate clears the flag.
            if (_iconEnumerator != null)
                _iconEnumerator.IsStopping = true;
            for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                if (reel > 0)
                {
                    // Reel 1 waits until the moving-wild animation queued after reel 0 is no
                    // longer needed.
                    if (reel == 1)
                    {
                        // wait for moving wild
                        actions.Add(new ConditionAction(() => !_movingWildAnimationProvider.IsAnimationNeeded));
                    }
                    int delay = _spinStopDelay;
                    // A reel spins long when an "Activated" group lies on the reel before it, or,
                    // for reel 1, when reel 0 shows symbol 13.
                    if ((_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated") &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated" && (g.Positions.Any(p => reel - 1 == _reelsEngine.GetReelByPosition(p.Value)) || g.PreviousPositions.Any(p => reel - 1 == _reelsEngine.GetReelByPosition(p.Value))))) ||
                        (reel == 1 && _gameStateMachine.CurrentResponse.ViewReels[0].Any(i => i == 13)))
                    {
                        // The for loop has one reel variable for all passes and the lambda runs
                        // later, so without this copy every acceleration would use the final reel
                        // count.
                        int curReel = reel;
                        // The wait grows with the reel: a stop delay of 200 on reel 3 becomes 200
                        // * 4 * 3 = 2400.
                        delay = _spinStopDelay * 4 * reel;
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.GetSoundInstance("long_spin").Play("start");
                            // Speeds the reel from normal spin speed to 1.5 times that speed, in
                            // the reel's own direction, over the configured acceleration time.
                            _reelEngine.AccelerateReel(curReel, 
                                new Vector2D(0.0f, _spinConfig.SpinSpeed * _spinConfig.Directions[curReel]),
                                new Vector2D(0.0f, _spinConfig.SpinSpeed * 1.5f * _spinConfig.Directions[curReel]), 
                                _spinConfig.AccelerationDuration);
                        }));
                    }
                    // Reels without a long spin wait only the plain stop delay before stopping.
                    actions.Add(new EmptyIntervalAction(delay));
                }
                if (reel == 0)
                {
                    // Kept so that FirstReelAction can hand out the reel 0 stop.
                    _firstReelAction = Stop(reel, _winTapes[reel]);
                    actions.Add(_firstReelAction);
                }
                else
                {
                    actions.Add(Stop(reel, _winTapes[reel]));
                }
                if (reel == 0)
                {
                    // insert moving wild step
                    actions.Add(_movingWildAnimationProvider.InsertMovingAction(reel));
                }
                if (_anticipationAnimationProvider != null)
                {
                    // insert anticipations after reels stopping
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(reel));
                }
            }
            // Anticipator sounds are stopped only after every reel has stopped.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // AnticipationReels is read in step with AnticipationIcons: entry i lists the
                    // reels for icon i.
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        int icon = _anticipationConfig.AnticipationIcons[i];
                        foreach (int reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(icon, reel).Stop("default");
                        }
                    }
                }));
            }
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs on the engine's slot-stop event. It stops long_spin and ends the spin sound
        /// abruptly when there is any win or the immediate flag is set, fading it out otherwise. It
        /// then clears the anticipation symbols and the acceleration sound.
        /// </summary>
        protected virtual void OnSlotStoped()
        {
            _reelSoundModel.GetSoundInstance("long_spin").Stop("default");
            _firstReelStopAction = null;
            if (_useSounds)
            {
                if (_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }
            if (_anticipationAnimationProvider != null)
            {
                _anticipationAnimationProvider.ClearSymbols();
                _anticipationAnimationProvider.StopAccelerationSound();
            }
            // The handlers unsubscribe here, so each Begin adds exactly one slot-stop handler for
            // one stop, and the reel-stop handler lasts for this spin only.
            _engine.SlotStoped -= OnSlotStoped;
            _reelEngine.ReelStoped -= OnReelStoped;
        }

        public override void Begin()
        {
            // Subscribed before the base starts the actions, so the slot-stop event of this spin
            // is caught.
            _engine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        protected virtual AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
        }
    }
}
