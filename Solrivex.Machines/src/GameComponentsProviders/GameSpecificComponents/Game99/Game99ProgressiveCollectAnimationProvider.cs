/*
 * Drives a slot game's collect progress bar, its adventure map and its castle icons from the
 * symbol groups in each spin response. The constructor looks up the scene nodes and hooks handlers
 * to game state machine transitions. It also wraps the enter actions of several states, so that
 * progress, map and overfill actions run in a set order around the original ones. Groups of type
 * "SymbolCount" fill the bar, "BonusProgress" moves the map, and "SymbolCountOverLimit" and
 * "OverLimit" handle overfill. Progress is stored as a fraction from 0 to 1 of _maxCollectCount,
 * rounded to two places. Two fields carry state across spins: _parallelCollectAction lets a stop
 * cut the running collect short, and _isProgressFinished lets the map be reset after the free
 * spins end popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Each of the three free spin checks below skips work for the same two events: "freeRespin"
    /// with "finished" and "freeSpinsMermaidMap" with "groupSwitched". For these events
    /// RespinProgressiveAction plays the collect instead.
    /// </summary>
    public class Game99ProgressiveCollectAnimationProvider : ProgressiveBonusAnimationProvider
    {
        private readonly Pulse.Scene.Node _gameNode;
        private readonly ProgressBarNode _progressBarNode;
        private readonly Pulse.Scene.Node _barNode;
        private readonly Pulse.Scene.Node _mapStep;
        private readonly Pulse.Scene.Node _mapNode;
        private readonly Pulse.Scene.Node _perlAnimNode;
        private readonly Pulse.Scene.Node _castleStatesNode;
        private readonly Pulse.Scene.Node _itemNode;
        /// <summary>
        /// Set and cleared inside one BuildAction call, so it is false between calls.
        /// </summary>
        private bool _isProgressPearlAnimEnabled;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ReelsEngine _reelEngine;

        /// <summary>
        /// Holds the collect started when the Animation state exits. It is nulled by its own Done
        /// handler, so a non-null value means a collect may still be running.
        /// </summary>
        private AbstractAction _parallelCollectAction;

        /// <summary>
        /// A new activator is made for each collect, so the field only refers to the latest one.
        /// </summary>
        private ActionActivator _activator;
        private readonly ISlotGame _root;
        /// <summary>
        /// Set by MapAction when the map count reaches 19 or 0. It is consumed by the parameterless
        /// ResetProgress after the end free spins popup.
        /// </summary>
        private bool _isProgressFinished;


        public Game99ProgressiveCollectAnimationProvider(ServiceContainer container, string marker, int maxCollectCount,
            bool resetWhenCollectingComplete, int minimalDuration = 0)
            : base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
        {
            // GameNode is read through the inherited Container, while _root is read through the
            // constructor argument; both resolve ISlotGame.
            _gameNode = Container.GetService<ISlotGame>().GameNode;
            _root = container.GetService<ISlotGame>();
            _progressBarNode = _gameNode.FindById<ProgressBarNode>("progress_bar");
            _barNode = _gameNode.FindById<Pulse.Scene.Node>("bar");
            _mapStep = _gameNode.FindById<Pulse.Scene.Node>("Map_step");
            _mapNode = _gameNode.FindById<Pulse.Scene.Node>("map");
            // The map gets a large touch area while it is hidden but not touchable. When it is
            // shown, OnMapButtonClicked makes it touchable, and the handler then accepts every
            // touch it receives.
            _mapNode.TouchableArea = new Pulse.Rectangle(0, 0, 2000, 2000);
            _mapNode.IsTouchable = false;
            _mapNode.TouchEvent += (Pulse.Scene.Node s, AbstractTouchEvent e) =>
            {
                e.Accept();
            };
            _perlAnimNode = _gameNode.FindById<Pulse.Scene.Node>("perlAnim");
            _castleStatesNode = _gameNode.FindById<Pulse.Scene.Node>("castle_states");
            _itemNode = _gameNode.FindById<Pulse.Scene.Node>("item");
            _isProgressPearlAnimEnabled = false;
            _isProgressFinished = false;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            var mapButton = _gameNode.FindById<ButtonNode>("mapBtn");
            mapButton.Clicked += OnMapButtonClicked;

            // The map button is locked while bonus, spin acceleration and free spin popups are
            // active. Acceleration locks it, and the end of Animation unlocks it, so it stays
            // locked for the whole spin.
            _gameStateMachine.Bonus.Entered += () => mapButton.IsTouchable = false;
            _gameStateMachine.Bonus.Exited += () => mapButton.IsTouchable = true;

            _gameStateMachine.Accelerate.Entered += () => mapButton.IsTouchable = false;
            _gameStateMachine.Animation.Exited += () => mapButton.IsTouchable = true;
            
            _gameStateMachine.BeginFreeSpinsPopup.Entered += () => mapButton.IsTouchable = false;
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () => mapButton.IsTouchable = true;

            _gameStateMachine.EndFreeSpinsPopup.Entered += () => mapButton.IsTouchable = false;
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => mapButton.IsTouchable = true;

            // Runs the non-BonusProgress collect once the Animation state has exited, in parallel
            // with the next states rather than as an enter action.
            _gameStateMachine.Animation.Exited += OnAnimationEntered;
            // A stop can end the running collect early, so the bar does not keep animating after
            // the reels stop.
            _gameStateMachine.Stopping.Exited += StopProgressActionOnStopping;
            _gameStateMachine.Accelerate.Entered += StopAllAnimations;
            _gameStateMachine.EndFreeSpinsPopup.Exited += ResetProgress;

            // Keeps the original VerifyBalance enter action and adds a 300 ms pause after it.
            _gameStateMachine.VerifyBalance.EnterAction = new SequenceAction
            (
                _gameStateMachine.VerifyBalance.EnterAction,
                new EmptyIntervalAction(300)
            );
            
            // The order is respin collect, then map walk, then the original bonus entry, then a
            // jump of the bar to its overflow value. The factories are passed as delegates, so
            // they are evaluated through LazyAction and not while this constructor runs.
            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction
            (
                new LazyAction(() => RespinProgressiveAction(_gameStateMachine.CurrentResponse, marker)),
                new LazyAction(MapAction),
                _gameStateMachine.BeginBonus.EnterAction,
                new LazyAction(ProgressOverfillAction)
            );
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction
            (
                new LazyAction(() => RespinProgressiveAction(_gameStateMachine.CurrentResponse, marker)),
                new LazyAction(MapAction),
                _gameStateMachine.BeginFreeSpins.EnterAction,
                new LazyAction(ProgressOverfillAction)
            );
            // The null fallbacks keep SequenceAction from receiving a null entry when a state has
            // no enter action.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction
            (
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction( () => RespinProgressiveAction(_gameStateMachine.CurrentResponse, marker))
            );
            // Bonus responses only reset a full bar. Other responses reset it and then play any
            // respin collect.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction
            (
                _gameStateMachine.RegularSpins.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction
                (
                    () => _gameStateMachine.CurrentResponse.IsBonus
                        ? ResetProgress(_gameStateMachine.CurrentResponse)
                        : ProgressiveActionOnIdleState(_gameStateMachine.CurrentResponse, marker)
                )
            );
            _gameStateMachine.AutoSpins.EnterAction = new SequenceAction
            (
                _gameStateMachine.AutoSpins.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => ProgressiveActionOnIdleState(_gameStateMachine.CurrentResponse, marker))
            );
        }

        /// <summary>
        /// Runs on the end free spins popup exit. It returns the map marker to "default" only when
        /// the last MapAction reached count 19 or 0, and clears the flag so the reset happens once.
        /// </summary>
        private void ResetProgress()
        {
            if (_isProgressFinished == true)
            {
                _mapStep.StateMachine.SendEvent(new ParamEvent<string>("default"));
                _isProgressFinished = false;
            }
        }

        public void StopProgressActionOnStopping()
        {
            // Ends the collect only if it is still running and the response has a "SymbolCount"
            // win position. Otherwise the collect plays to the end.
            if (_parallelCollectAction != null && _parallelCollectAction.IsDone == false &&
                _gameStateMachine.CurrentResponse.WinPositions != null && _gameStateMachine.CurrentResponse.WinPositions.Any(x => x.Type == "SymbolCount"))
            {
                _parallelCollectAction.End();
            }
        }

        private void OnAnimationEntered()
        {
            // The collect is built right away from CurrentResponse, so its bar start value is the
            // bar value at this moment.
            _activator = new ActionActivator(_root.Game);
            _parallelCollectAction = ParallelCollectAction(_gameStateMachine.CurrentResponse, "SymbolCount");
            _activator.Action = _parallelCollectAction;
            _activator.Start();
            Action unsubscribe = null;
            // The handler removes itself and clears the field when the action is done. This keeps
            // StopProgressActionOnStopping from ending a finished action, and stops handlers from
            // piling up across spins.
            unsubscribe = () =>
            {
                _activator.Action.Done -= unsubscribe;
                _parallelCollectAction = null;
            };
            _activator.Action.Done += unsubscribe;
        }

        /// <summary>
        /// Toggles the map between "show" and "hide" based on the first active state of its state
        /// machine. First() requires at least one active state. The map accepts touches only while
        /// it is shown.
        /// </summary>
        private void OnMapButtonClicked()
        {
            var activeStates = _mapNode.StateMachine.GetActiveStates();
            var activeState = activeStates.First();
            if (activeState != null && activeState.Id == "show")
            {
                _mapNode.IsTouchable = false;
                _mapNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
            else
            {
                _mapNode.IsTouchable = true;
                _mapNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Base class hook. It plays the collect only for responses that carry a "BonusProgress"
        /// group. ParallelCollectAction covers the other responses, so each spin's collect is
        /// played by one of the two.
        /// </summary>
        protected override AbstractAction ProgressiveAction(
            ISpinResponse response, 
            string marker)
        {
            if (response.IsFreeSpins
                && (response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished"
                    || response.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                return new EmptyIntervalAction(0);
            }

            if (response.SpecialSymbolGroups != null &&
                response.SpecialSymbolGroups.Any(x => x.Type == "BonusProgress"))
            {
                return BuildAction(response, marker);
            }
            else
                return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Animates the bar from full to 0 over 300 ms when free spins have finished or a bonus
        /// with BonusInfo is present. A bar that is not full is left as it is.
        /// </summary>
        public AbstractAction ResetProgress(ISpinResponse response)
        {
            if (response.IsFreeSpins
                && (response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished"
                    || response.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                return new EmptyIntervalAction(0);
            }

            var sequence = new List<AbstractAction>();

            if (response.IsFreeSpins && response.FreeSpinsInfo.Event == "finished" || response.IsBonus && response.BonusInfo != null)
            {
                // Only a bar at exactly 1 within float.Epsilon is emptied. For example, a value of
                // 0.97 stays on screen.
                if (Math.Abs(_progressBarNode.Numeric.Value - 1f) < float.Epsilon)
                {
                    var animationAction = new InterpolateIntervalAction<float>().WithParameters(300,
                            _progressBarNode.Numeric.Value, 0f,
                            MathHelper.LinearInterpolation,
                            (float d) => { _progressBarNode.Numeric.Value = d; }
                        );

                    sequence.Add(animationAction);
                }
            }
            
            // The trailing zero-length action keeps the sequence non-empty when no animation was
            // added.
            sequence.Add(new EmptyIntervalAction(0));

            return new SequenceAction(sequence);
        }

        /// <summary>
        /// The counterpart of ProgressiveAction. Responses with "BonusProgress" return an empty
        /// action here, because ProgressiveAction already plays their collect.
        /// </summary>
        public AbstractAction ParallelCollectAction(ISpinResponse response, string marker)
        {
            if (response.SpecialSymbolGroups != null 
                && response.SpecialSymbolGroups.Any(x => x.Type == "BonusProgress"))
            {
                return new EmptyIntervalAction(0);
            }

            if (response.IsFreeSpins 
                && (response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished"
                    || response.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                return new EmptyIntervalAction(0);
            }

            return BuildAction(response, marker);
        }

        /// <summary>
        /// Both callers pass CurrentResponse, so the reset and the respin collect read the same
        /// response.
        /// </summary>
        private AbstractAction ProgressiveActionOnIdleState(ISpinResponse response, string marker)
        {
            return new SequenceAction
            (
                ResetProgress(_gameStateMachine.CurrentResponse),
                RespinProgressiveAction(response, marker)
            );
        }
        
        /// <summary>
        /// Only the free respin finish and mermaid map group switch events animate here. Each sends
        /// "end_fs" to the bar, waits 1200 ms and then plays the collect; every other response gets
        /// a zero-length action.
        /// </summary>
        private AbstractAction RespinProgressiveAction(ISpinResponse response, string marker)
        {
            if (response.IsFreeSpins 
                && (response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished"
                    || response.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                var animation = new List<AbstractAction>();

                animation.Add
                (
                    new FuncIntervalAction(() => _barNode.StateMachine.SendEvent(new ParamEvent<string>("end_fs")))
                );
                animation.Add
                (
                    new EmptyIntervalAction(1200)
                );
                animation.Add
                (
                    BuildAction(response, marker)
                );

                return new SequenceAction(animation);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Delegates to the shared actions provider for this marker, which is called when
        /// acceleration starts.
        /// </summary>
        public void StopAllAnimations()
        {
            _progressiveBonusActionsProvider.StopAllAnimations(_marker);
        }

        /// <summary>
        /// Builds the collect animation from CurrentResponse; the response argument is not read. It
        /// returns an empty action when there is no "SymbolCount" group or the group has no
        /// positions.
        /// </summary>
        private AbstractAction BuildAction(ISpinResponse response, string marker)
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var symbolCountGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault(x => x.Type == "SymbolCount");
                
            if (symbolCountGroup == null)
                return new EmptyIntervalAction(0);

            if (symbolCountGroup.Positions == null)
                return new EmptyIntervalAction(0);

            var progressedPlaceIndexes = symbolCountGroup.Positions;
            var animationSequence = new List<AbstractAction>();
            
            // Stopping the "collect" sound before playing it again restarts it when collects
            // follow each other quickly.
            animationSequence.Add
            (
                new FuncIntervalAction(() => _reelsSoundModel.GetSoundInstance("collect").Play("stop"))
            );
            animationSequence.Add
            (
                new FuncIntervalAction(() => _reelsSoundModel.GetSoundInstance("collect").Play("play"))
            );

            var progressAnimationsList = new List<AbstractAction>(progressedPlaceIndexes.Count);
            int offsetIndex = 0;
            // Each position starts 50 ms after the previous one, so four positions start at 0, 50,
            // 100 and 150 ms. All of them then run in parallel.
            foreach (var index in progressedPlaceIndexes)
            {
                progressAnimationsList.Add
                (
                    new SequenceAction
                    (
                        new EmptyIntervalAction(50 * offsetIndex++),
                        _progressiveBonusActionsProvider.MovingSceneAction(index.Value)
                    )
                );
            }
            animationSequence.Add(new ParallelAction(progressAnimationsList));

            // A missing CollectCount counts as 0, which targets an empty bar.
            var collectedValue = (double)symbolCountGroup.CollectCount.GetValueOrDefault();
            var progressPercent = CaclulateProgressPercent(collectedValue);

            if (_gameStateMachine.PreviousResponse != null &&
                _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null)
            {
                var previousSpecialSymbolGroup = _gameStateMachine.PreviousResponse.SpecialSymbolGroups
                    .FirstOrDefault(x => x.Type == "SymbolCount");
                if (previousSpecialSymbolGroup != null)
                {
                    var previousCollectedValue = (double)previousSpecialSymbolGroup.CollectCount.GetValueOrDefault();
                    var previousProgressPercent = CaclulateProgressPercent(previousCollectedValue);
                    // The difference is taken in decimal, so rounded fractions such as 0.12 and
                    // 0.11 compare exactly. For example, with a maximum of 50, counts of 12 after
                    // 11 give 0.24 - 0.22 = 0.02, which starts the pearl animation.
                    if ((decimal)progressPercent - (decimal)previousProgressPercent >= 0.01m)
                    {
                        animationSequence.Add(new FuncIntervalAction(() => _perlAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                        _isProgressPearlAnimEnabled = true;
                    }
                }
            }

            // The start value is the bar value when this action is built, not when it runs. The
            // end value is the new fraction, and the move takes 300 ms.
            var percentOfCollectAnimation = new InterpolateIntervalAction<float>().WithParameters(300,
                _progressBarNode.Numeric.Value, (float) progressPercent,
                MathHelper.LinearInterpolation,
                (float d) => { _progressBarNode.Numeric.Value = d; }
            );
            animationSequence.Add(percentOfCollectAnimation);

            // The flag was set above in this same call, so "hide" is queued after the fill exactly
            // when "anim" was queued before it. Clearing it leaves the flag false for the next
            // build.
            if (_isProgressPearlAnimEnabled == true)
            {
                animationSequence.Add(new FuncIntervalAction(() => _perlAnimNode.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
                _isProgressPearlAnimEnabled = false;
            }

            return new SequenceAction(animationSequence);
        }

        /// <summary>
        /// Restores the display without animation, and only when both the "SymbolCount" and
        /// "BonusProgress" groups are present. It sets the bar value, starts the item animation,
        /// and places the map marker and castle icon.
        /// </summary>
        protected override void RecoverProgressiveBonus(ISpinResponse response, string marker)
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                return;

            var progressGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "SymbolCount");
            var mapGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BonusProgress");

            if (progressGroup == null || mapGroup == null)
                return;

            var collectedValue = (double) progressGroup.CollectCount.GetValueOrDefault();
            var percentOfCollect = CaclulateProgressPercent(collectedValue);

            _itemNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            _progressBarNode.Numeric.Value = (float) percentOfCollect;
            RecoverMapStep(mapGroup);
            SetAspiredIcon(mapGroup);
        }

        private void RecoverMapStep(SpecialSymbolGroup mapGroup)
        {
            if (mapGroup == null)
                return;
            
            // Maps the count to a marker state. Count 0 with previous 0 gives "default", and count
            // 0 with previous 19 gives "step_19". Any other count n gives "step_(n-1)", so a count
            // of 7 shows "step_6".
            var step = mapGroup.CollectCount ?? 0;
            var index = string.Empty;

            if (mapGroup.CollectCount == 0 && mapGroup.PreviousSymbolId == 0)
            {
                index = "default";
            }
            else if (mapGroup.CollectCount == 0 && mapGroup.PreviousSymbolId == 19)
            {
                index = string.Format("step_{0}", 19);
            }
            else
            {
                index = string.Format("step_{0}", step - 1);
            }

            _mapStep.StateMachine.SendEvent
            (
                new ParamEvent<string>(index)
            );
        }

        /// <summary>
        /// Plays the map walk for a "BonusProgress" group, except for free spins named "free". It
        /// sets the marker to the previous step, shows the map, advances one step, updates the
        /// castle icon, and hides the map after a pause.
        /// </summary>
        private AbstractAction MapAction()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var mapGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BonusProgress");
            
            if (mapGroup == null)
                return new EmptyIntervalAction(0);

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                return new EmptyIntervalAction(0);
            }

            var animation = new List<AbstractAction>();
            // Value requires PreviousSymbolId to be present in any response that reaches this
            // line.
            int previousStep = mapGroup.PreviousSymbolId.Value;
            // Counts of 19 and 0 both mark the end of the map, and ResetProgress later sends the
            // marker back to "default".
            _isProgressFinished = mapGroup.CollectCount.GetValueOrDefault() == 19 || mapGroup.CollectCount.GetValueOrDefault() == 0;

            animation.Add
            (
                new FuncIntervalAction
                (
                    () => 
                    { 
                        _mapStep.StateMachine.SendEvent
                        (
                            new ParamEvent<string>(previousStep == 0 || previousStep == 19 ? "default" : string.Format("step_{0}", previousStep))
                        );
                    }
                )
            );
            animation.Add
            (
                new FuncIntervalAction(() => _mapNode.StateMachine.SendEvent(new ParamEvent<string>("show")))
            );
            animation.Add
            (
                new EmptyIntervalAction(((AbstractIntervalAction)_mapNode.StateMachine.FindStateById("show").EnterAction).Duration)
            );
            animation.Add
            (
                new FuncIntervalAction(() => _mapStep.StateMachine.SendEvent(new ParamEvent<string>("next")))
            );
            animation.Add
            (
                new EmptyIntervalAction(((AbstractIntervalAction)_mapStep.StateMachine.FindStateById("step_1").EnterAction).Duration)
            );
            animation.Add
            (
                new FuncIntervalAction(() => SetAspiredIcon(mapGroup))
            );

            var overLimitGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault(x => x.Type == "OverLimit");

            // With an "OverLimit" group, the marker is sent back to "default" right after the
            // step.
            if (overLimitGroup != null)
                animation.Add
                (
                    new FuncIntervalAction(() => _mapStep.StateMachine.SendEvent(new ParamEvent<string>("default")))
                );

            animation.Add
            (
                new EmptyIntervalAction(1000)
            );
            animation.Add
            (
                new FuncIntervalAction(() => _mapNode.StateMachine.SendEvent(new ParamEvent<string>("hide")))
            );

            return new SequenceAction(animation);
        }

        /// <summary>
        /// Chooses the castle state from the previous step. Previous 0 with count 1 gives castle_0,
        /// and previous 5, 11 and 18 give castle_1 to castle_3. Every other step sends "default".
        /// </summary>
        private void SetAspiredIcon(SpecialSymbolGroup mapGroup)
        {
            if (mapGroup == null)
                return;

            var index = "default";

            if (mapGroup.PreviousSymbolId == 0 && mapGroup.CollectCount == 1)
            {
                index = "castle_0";
            }
            else if (mapGroup.PreviousSymbolId == 5)
            {
                index = "castle_1";
            }
            else if (mapGroup.PreviousSymbolId == 11)
            {
                index = "castle_2";
            }
            else if (mapGroup.PreviousSymbolId == 18)
            {
                index = "castle_3";
            }

            _castleStatesNode.StateMachine.SendEvent
            (
                new ParamEvent<string>(index)
            );
        }

        /// <summary>
        /// Runs after the original bonus or free spins enter action. It sets the bar at once to the
        /// "SymbolCountOverLimit" fraction, with no interpolation.
        /// </summary>
        private AbstractAction ProgressOverfillAction()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var symbolCountOverLimitGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault(x => x.Type == "SymbolCountOverLimit");
            
            if (symbolCountOverLimitGroup == null)
                return new EmptyIntervalAction(0);

            var collectedValue = (double) symbolCountOverLimitGroup.CollectCount.GetValueOrDefault();
            var percentOfCollect = CaclulateProgressPercent(collectedValue);

            return new FuncIntervalAction(() => _progressBarNode.Numeric.Value = (float)percentOfCollect);
        }

        /// <summary>
        /// Returns a fraction of _maxCollectCount rounded to two places, not a value scaled by 100.
        /// With a maximum of 30, a count of 7 gives 7/30 ≈ 0.2333, which becomes 0.23. Counts above
        /// the maximum give values over 1.
        /// </summary>
        private double CaclulateProgressPercent(double collectedValue)
        {
            return Math.Round(collectedValue / _maxCollectCount, 2);
        }
    }
}
