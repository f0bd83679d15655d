/*
 * Places frozen-wild overlay entities on the reels for this game by hooking into the game state
 * machine. Ending free spins with the event "finished" clears every entity carrying the marker.
 * Free-spins recovery and the stop state get a wild action that runs before their existing enter
 * action. WildAction turns the response's symbol positions into one entity per drawable animation
 * index and reel cell. Each new entity gets a timed show, animate and stop sequence, and a cell
 * that already holds a frozen wild is left as it is.
 */
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWild;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    public class Game115MultiSceneFrozenWildAnimationProvider : MultiSceneFrozenWildAnimationProvider
    {
        public Game115MultiSceneFrozenWildAnimationProvider(ServiceContainer container, List<int> drawableAnimationIndexes,
                                                                string marker = "FrozenWild", bool animateIcon = true,
                                                                    int preFrozenActionDuration = 0,
                                                                        string iconShowState = "anim",
                                                                            bool pauseBgSound = false) :
            base(container, drawableAnimationIndexes, marker, animateIcon, preFrozenActionDuration, iconShowState, pauseBgSound)
        {
            
        }

        protected override void AttachActionsToGameStateMachine()
        {
            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                // Other free-spins events keep the wilds on screen, so frozen wilds carry over
                // between free spins until the round really finishes.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished") _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, _marker);
            };

            // LazyAction builds the wild action only when the state is entered, so it reads the
            // response current at that moment. Recovery redraws the wilds without animation. A
            // missing original enter action is replaced by an empty action so the sequence always
            // has a second step.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false)),                    
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

            // On stop, the pre-frozen action and the animated wild action run side by side, and
            // the state's original enter action runs only after both finish.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => new ParallelAction(new List<AbstractAction>
                {
                    PreFrozenAntion(_gameStateMachine.CurrentResponse),
                    WildAction(_gameStateMachine.CurrentResponse, _animateIcon)
                })),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
                );
        }

        /// <summary>
        /// Returns an empty zero-length action when the response has no symbols or every position
        /// already holds a frozen-wild entity. The caller can therefore sequence the result without
        /// null checks.
        /// </summary>
        protected virtual AbstractAction WildAction(ISpinResponse response, bool animated)
        {
            var symbols = GetSymbols(response);

            var animationEnabled = animated;
            // A group switch during free spins turns animation off even when the caller asked for
            // it. Entities are still created and shown, only without animation, background sound
            // pause or icon sound.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                animationEnabled = false;

            if (symbols != null && symbols.Any())
            {
                var actions = new List<AbstractAction>();
                // Positions are linear cell indexes across all returned symbols, and duplicates
                // among them are caught by the GetEntity check below.
                var positions = symbols.SelectMany(s => s.Positions);

                foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
                {
                    foreach (var pos in positions)
                    {
                        // Row-major decoding: with a ReelCount of 5, position 7 gives x = 7 % 5 =
                        // 2 and y = 7 / 5 = 1, that is, reel 2 and row 1.
                        var x = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                        var y = (int)(pos / _reelEngine.ReelConfig.ReelCount);

                        // An existing entity with the same cell, index and markers is reused, so
                        // frozen wilds from earlier spins are not stacked.
                        if (_reelEngine.GetEntity(x, y, drawableAnimationIndex, _marker, FrozenWildClientMarker) == null)
                        {
                            var entity = _reelEngine.CreateEntity(x, y, drawableAnimationIndex, _iconResourceProvider, _marker, FrozenWildClientMarker);
                            // Each reel has its own offset, so the pixel position is the cell size
                            // times the index plus that reel's offset.
                            var reelsXOffset = _reelEngine.InternalConfig.ReelsOffset[x];
                            entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * x + reelsXOffset.X,
                                _reelEngine.ReelConfig.SymbolSize.Y * y + reelsXOffset.Y));

                            actions.Add(new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    // The entity is registered and made visible only when this
                                    // action runs, not when it is created above.
                                    entity.Register();
                                    entity.AddComponent("Visible", true);
                                    if (animationEnabled)
                                    {
                                        if (_pauseBgSound)
                                        {
                                            _slotSoundController.PauseBackgroundSound();
                                        }
                                        _reelEngine.StartAnimation(entity, _iconShowState);

                                        _iconSoundModel.GetIconSound(drawableAnimationIndex).Play("");                                        
                                    }
                                }, true),
                                new EmptyIntervalAction(animationEnabled ? _iconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState) : 0),
                                new FuncIntervalAction(() =>
                                {
                                    // Runs whether or not animation was enabled. The background
                                    // sound is resumed only if it was paused, matching the pause
                                    // above.
                                    _reelEngine.StopAnimation(entity, _iconShowState);
                                    if (_pauseBgSound)
                                    {
                                        _slotSoundController.PlayBackgroundSound();
                                    }
                                }, true),
                                new reelengine.pcl.src.Actions.UpdateEntityCacheAction(Container, entity, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace,
                                    reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace)));
                        }
                    }
                }

                if (actions.Any())
                {
                    // The pre-frozen delay depends on the caller's flag, not on animationEnabled.
                    // A group switch therefore still waits before all new wilds appear together.
                    return new SequenceAction(new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0), new ParallelAction(actions));
                }
                else
                {
                    return new EmptyIntervalAction(0);
                }
            }
            else return new EmptyIntervalAction(0);
        }
    }
}
