/*
 * Builds and runs the timed sequence that stops a spin's reels one by one, with anticipation
 * delays and bonus-component steps placed between the stops. Build marks the icon enumerator as
 * stopping. For each reel it queues a delay, then a wait until smoke movement is over, then the
 * stop onto that reel's win tape. Before reel 1 it also queues the extra-icon, multiplier and
 * reel-replacement steps. Begin subscribes OnSlotStoped to the engine's SlotStoped event, and that
 * handler unsubscribes itself after ending the bonus animation and the sounds. StopFirstReel lets
 * a caller end reel 0's delay early.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game145StopAction : BuildAction
    {
        protected readonly ReelsEngine _engine;
        protected readonly List<List<int>> _winTapes;
        protected readonly List<Line> _winLines;
        protected readonly int _spinStopDelay;
        protected readonly bool _useSounds;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly IReelSoundModel _reelSounds;

        /// <summary>
        /// Not readonly; OnSlotStoped reads it, together with _winLines, to choose how the spin
        /// sound stops.
        /// </summary>
        protected IList<ReelWinPostion> _winPositions;

        private Game145BonusReelComponent _bonusReelComponent;
        private Game145ExtraIconsComponent _extraIconsComponent;
        private Game145MultiplyBonusComponent _multiplyBonusComponent;
        private Game145ReelReplaceComponent _reelReplaceComponent;
        private Game145KindPrizeComponent _kindPrizeComponent;
        private LongStoppingIconEnumerator _iconEnumerator;

        /// <summary>
        /// Begins as a zero-length delay so a StopFirstReel call before Build ends this placeholder
        /// rather than failing. Build replaces it with reel 0's delay, and it becomes null once
        /// ended or when the slot stops, so End runs at most once on each value.
        /// </summary>
        private AbstractIntervalAction _firstReelStopAction = new EmptyIntervalAction(0);
        private SpinViewController _spinViewController;
        protected IReelSoundModel _reelSoundModel;
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        protected ISpinConfig _spinConfig;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game145StopAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions,
            int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
        {
            _engine = engine;
            _winTapes = winTapes;
            // A null list becomes empty, so the Any() check in OnSlotStoped needs no null test.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _bonusReelComponent = container.GetService<Game145BonusReelComponent>();
            _extraIconsComponent = container.GetService<Game145ExtraIconsComponent>();
            _multiplyBonusComponent = container.GetService<Game145MultiplyBonusComponent>();
            _reelReplaceComponent = container.GetService<Game145ReelReplaceComponent>();
            _kindPrizeComponent = container.GetService<Game145KindPrizeComponent>();
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _iconEnumerator = _engine.IconsEnumerator as LongStoppingIconEnumerator;

            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;


            this._spinViewController = container.GetService<SpinViewController>();

            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelSoundModel;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;

            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;
            // A stop action is made for every spin, so the handler is added once per state machine
            // and enumerator.
            var iconEnumerator = _iconEnumerator;
            // The hook puts IsStopping back to false when the next spin accelerates, undoing the
            // true that Build sets.
            if (StateMachineHooks<Game145StopAction>.FirstFor(_gameStateMachine, iconEnumerator))
                _gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
        }

        public void StopFirstReel()
        {
            if (_firstReelStopAction != null)
            {
                _firstReelStopAction.End();
                _firstReelStopAction = null;
            }
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            // Set during Build, before any queued stop runs.
            _iconEnumerator.IsStopping = true;

            for (int reel = 0; reel < _engine.InternalConfig.ReelCount; reel++)
            {
                // When reels are replaced, each reel after the first raises IsSmokeMoving. The
                // wait before its stop then holds until something clears the flag.
                if (_reelReplaceComponent.IsReelsReplaced() && reel > 0)
                {
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _bonusReelComponent.IsSmokeMoving = true;
                    }));
                }
                if (reel == 1)
                {
                    // Reel 1 waits until the bonus reel no longer needs its animation. Only then
                    // do extra icons, multipliers, smoke and the reel replacement run, in that
                    // order.
                    actions.Add(new ConditionAction(() => !_bonusReelComponent.IsAnimationNeeded));
                    actions.Add(_extraIconsComponent.AddExtraIcons());
                    actions.Add(_multiplyBonusComponent.AddMult());
                    actions.Add(new FuncIntervalAction(() => {
                        _reelReplaceComponent.SwitchSmokeAnimation(true);
                    }));
                    // The smoke-duration pause is queued only when reels are replaced, so
                    // ReplaceReels runs after the smoke has played.
                    if (_reelReplaceComponent.IsReelsReplaced())
                    {
                        actions.Add(new EmptyIntervalAction(_reelReplaceComponent.GetSmokeDuration()));
                    }
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelReplaceComponent.ReplaceReels();
                    }));
                }

                int delay;
                // && binds tighter than ||. Reel 5 gets a special delay only when IsWinPossible(4)
                // is true, but every reel gets one when reels are replaced.
                if (reel == 0 || _reelReplaceComponent.IsReelsReplaced() || reel == 5 && _kindPrizeComponent.IsWinPossible(4))
                {
                    switch (reel)
                    {
                        case 0:
                            // 3000 ms when a bonus is possible, outside free spins or on the spin
                            // whose free-spin event is "started"; otherwise 0.
                            delay = _bonusReelComponent.IsBonusPossible() && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ? 3000 : 0;
                            break;
                        case 1:
                            delay = _spinStopDelay * 3;
                            break;
                        case 4:
                            delay = _spinStopDelay * 15;
                            break;
                        case 5:
                            // Example with _spinStopDelay = 100: reel 1 waits 300, reel 4 waits
                            // 1500, reel 5 waits 100 + 1700 = 1800.
                            delay = _spinStopDelay + _spinStopDelay * 17;
                            break;
                        default:
                            // Reels 2 and 3 grow with their index: with 100 they wait 900 and
                            // 1350. The cast truncates any fraction.
                            delay = (int)(_spinStopDelay * 4.5 * reel);
                            break;
                    }
                    var anticipationDelay = new EmptyIntervalAction(delay);
                    if (reel == 0)
                    {
                        if (_bonusReelComponent.IsBonusPossible())
                        {
                            // Runs at once during Build, not when the sequence reaches reel 0 like
                            // the queued actions do.
                            _spinViewController.DisableSpinButton(false);
                            actions.Add(new FuncIntervalAction(_bonusReelComponent.TurnOnAnimation));
                            // The bonus animation is switched on and followed by 2000 ms before
                            // reel 0's own delay begins.
                            actions.Add(new EmptyIntervalAction(2000));
                        }
                        // Kept so StopFirstReel can end this delay and let reel 0 stop sooner.
                        _firstReelStopAction = anticipationDelay;
                    }

                    if (reel == 5 && _kindPrizeComponent.IsWinPossible(4))
                    {
                        // A for-loop variable is shared by every lambda that captures it, so this
                        // copy keeps reel 5's index for the deferred call.
                        var curReel = reel;
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            // Speeds the reel from spin speed to twice spin speed along its
                            // configured direction, over the configured acceleration time.
                            _reelEngine.AccelerateReel(curReel, new Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[curReel]), new Vector2D(0, _spinConfig.SpinSpeed * 2 * _spinConfig.Directions[curReel]),
                                _spinConfig.AccelerationDuration);
                            // OnSlotStoped stops the "default" anticipator sound when the same
                            // kind-prize check holds.
                            _reelSoundModel.AnticipatorSound(1, 1).Play("default");
                            _reelSoundModel.AnticipatorSound(1, 1).Play("start");
                        }));
                    }
                    actions.Add(anticipationDelay);   
                }
                else
                {
                    // Reels with no anticipation wait only the base stop delay.
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                // The stop action is created now but runs only when the sequence reaches it.
                var stop = Stop(reel, _winTapes[reel]);
                actions.Add(new ConditionAction(() => !_bonusReelComponent.IsSmokeMoving));
                actions.Add(stop);

            }

            // The sequence finishes only after the engine reports that every reel has stopped.
            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));
            return new SequenceAction(actions);
        }

        protected virtual void OnSlotStoped()
        {
            _firstReelStopAction = null;
            if (_reelReplaceComponent.IsReelsReplaced())
            {
                _bonusReelComponent.TurnOffAnimation(false);
            }
            if (_useSounds)
            {
		    // The spin sound is cut at once when configured to, or when there are win lines or win
		    // positions; otherwise it fades out.
		    if (_stopReelsSoundImmediately || _winLines.Any() || _winPositions != null && _winPositions.Any())
		    {
		        _reelSounds.StartSpinSound.Stop("stop_sound");
		    }
		    else
		    {
		        _reelSounds.StartSpinSound.Stop("fade_out");
		    }
            }
            if (_kindPrizeComponent.IsWinPossible(4))
            {
                _reelSoundModel.AnticipatorSound(1, 1).Stop("default");
            }
            // Unsubscribes so the handler runs once for each Begin.
            _engine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // Subscribed before base.Begin starts the sequence, so the stop event can't arrive
            // before the handler is attached.
            _engine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        /// <summary>
        /// Virtual, so a subclass can change how a single reel is stopped onto its tape.
        /// </summary>
        protected virtual AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes));
        }
    }
}
