/*
 * Builds the animation actions for one winning line: it collects the icon entities at the line's
 * positions, filters them by symbol and by the frozen-wild flag, wraps each one in a timed
 * start-then-stop action, and stretches all of them to the longest duration. The results go out
 * through AnimationDuration, WinLineAnimationAction and WinLineStopAnimationAction. The stop
 * action removes the ShowStaticAnimation flag that each play sequence sets at its end, then ends
 * every per-icon action.
 */
using System;
using System.Linq;
using Pulse;
using System.Collections.Generic;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    using Index = Pulse.Entities.Index;
    public class Game115AnimationGameWinLineActionProvider : WinLineActionProvider
    {
        /// <summary>
        /// Component index of the boolean frozen-wild flag. It stays null when no marker name is
        /// passed, and then the frozen-line filtering below is off.
        /// </summary>
        private Index? _frozenWildComponentIndex;

        public Game115AnimationGameWinLineActionProvider(ServiceContainer container,
            string frozenWildMarker = null,
            Dictionary<int, int> iconsSoundPriority = null,
            Dictionary<int, int> substituteAnimatedIcons = null,
            Dictionary<int, int> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false,
            bool pauseBackSoundOnWinLines = false,
            List<int> pauseBackSoundIconsIdsList = null)
            : base(container, iconsSoundPriority, substituteAnimatedIcons, substituteIconSound,
                playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
        {
            if (frozenWildMarker != null)
            {
                _frozenWildComponentIndex = _reelEngine.EntityEngine.GetComponentIndex(frozenWildMarker);
            }
        }

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            List<AbstractIntervalAction> res = new List<AbstractIntervalAction>();
            Index drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            int maxIconDuration = 0;
            List<Entity> allEntities = new List<Entity>();
            foreach (int iconIndex in winLine.IconsIndexes)
            {
                List<Entity> entitiesByIndex = _iconAnimationHelper.GetEntitiesByFinalPosition(iconIndex);
                // A line whose symbol is not 1 is a freeze line at this position when at least one
                // entity here has the flag set to true. For example, if a normal entity and a
                // frozen entity sit on the same position, only the frozen one animates.
                bool isFreezeWinLine = winLine.SymbolId != 1 && _frozenWildComponentIndex.HasValue && entitiesByIndex.Any(entity => entity.HasComponent<bool>(_frozenWildComponentIndex.Value) && entity.Get<bool>(_frozenWildComponentIndex.Value));
                // Drawable index 1 is kept apart: lines of symbol 1 animate only entities drawn as
                // 1, and every other line skips those entities.
                foreach (var entity in entitiesByIndex)
                {
                    //Win Line with Zero Icon - no correct 1 game
                    if ((winLine.SymbolId == 1 && entity.Get<int>(drawableIndex) != 1) ||
                        (winLine.SymbolId != 1 && entity.Get<int>(drawableIndex) == 1))
                        continue;

                    if (isFreezeWinLine &&
                        (!entity.HasComponent<bool>(_frozenWildComponentIndex.Value) ||
                         !entity.Get<bool>(_frozenWildComponentIndex.Value)))
                    {
                        continue;
                    }

                    allEntities.Add(entity);
                    //Play Icon ANIMATIONS
                    Entity closureEntity = entity;
                    // The duration drops to 300 when fast spins are on during auto spins or free
                    // spins. Otherwise it is the entity's own animation length for animName.
                    FuncIntervalAction startAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName)) { Duration = (_gameTimeAccelerationProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(entity, animName) };

                    FuncIntervalAction stopAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName));

                    //Play Icon SOUNDS
                    ParallelIntervalAction parallelActionStart;
                    ParallelIntervalAction parallelActionStop;
                    // With no animation state machine, only the icon animation runs. Otherwise the
                    // start also sends icon_<SymbolId> to that machine and the stop sends default.
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct);
                    }
                    else
                    {
                        parallelActionStart = new ParallelIntervalAction(new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>($"icon_{winLine.SymbolId}"))), startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct, new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default"))));
                    }

                    //create composite action
                    LazyAction act = new LazyAction(() =>
                    {
                        // Plays the start group for startAnimAct.Duration, then the stop group,
                        // then marks the entity with ShowStaticAnimation. The LazyAction's
                        // Duration is set explicitly so the alignment step below can read and
                        // overwrite it.
                        return new SequenceIntervalAction(new TimedIntervalAction(parallelActionStart, startAnimAct.Duration),
                            parallelActionStop,
                            new FuncIntervalAction(() => entity.AddComponent<bool>("ShowStaticAnimation", true))
                        );
                    }) { Duration = startAnimAct.Duration };
                    res.Add(act);
                }
            }

            //align all actions durations to max one.
            maxIconDuration = res.Select(e => e.Duration).Max();
            // Every per-icon action gets the longest duration, which also becomes
            // AnimationDuration; durations of 300 and 1200 both become 1200.
            res.ForEach(e => e.Duration = maxIconDuration);
            AnimationDuration = maxIconDuration;
            WinLineAnimationAction = new ParallelIntervalAction(res);
            // Stopping first swaps each animated entity to its substitute icon when
            // substituteAnimatedIcons maps its drawable index, and removes ShowStaticAnimation.
            // Only after that does it end every per-icon action.
            WinLineStopAnimationAction = new SequenceIntervalAction(
                new FuncIntervalAction(() => allEntities.ForEach(e =>
                {
                    int iconIndex = e.Get<int>(_drawableIndex);
                    if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(iconIndex))
                    {
                        e.AddComponent<int>("SubstituteIcon", _substituteAnimatedIcons[iconIndex]);
                    }

                    e.RemoveComponent("ShowStaticAnimation");
                })),
                new FuncIntervalAction(() => res.ForEach(e => e.End())));
        }
    }
}
