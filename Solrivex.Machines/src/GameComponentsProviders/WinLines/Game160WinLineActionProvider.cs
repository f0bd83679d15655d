/*
 * Builds the timed actions that play win animations on the icons of one winning line and then
 * return them to their static look, plus static helpers for multiplier text, the win sound and
 * line blinking. CreateAnimationActions turns each entity on the line into a start–wait–stop chain
 * and stretches every chain to the longest duration. It then publishes the parallel play action,
 * its duration and a stop action through inherited properties. The stop action uses the entity and
 * action lists captured in that same call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System;
using ReelEngine.Utils;
using Pulse.Scene;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game160WinLineActionProvider : BaseWinLineActionProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly Dictionary<int, int> _substituteAnimatedIcons;
        protected readonly Index _drawableIndex;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected bool _initialized;

        public Game160WinLineActionProvider(ServiceContainer container,
            Dictionary<int, int> iconsSoundPriority = null,
            Dictionary<int, int> substituteAnimatedIcons = null,
            Dictionary<int, int> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false,
            bool pauseBackSoundOnWinLines = false,
            List<int> pauseBackSoundIconsIdsList = null)
            : base(container: container, iconsSoundPriority: iconsSoundPriority, substituteIconSound: substituteIconSound, playIconSoundsWithStateMachine: playIconSoundsWithStateMachine, pauseBackSoundOnWinLines: pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList: pauseBackSoundIconsIdsList)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            // The game engine is cast with as, so the index and helper lookups below expect the
            // service to supply a ReelsEngine.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;

            _substituteAnimatedIcons = substituteAnimatedIcons;
        }

        public static void ProcessMultiplier(ServiceContainer container, int multiplier)
        {
            // A multiplier of 3 shows x3. A value of 1 or less gives an empty string, which blanks
            // every multiplier text node found.
            var multiplierText = multiplier > 1 ? string.Format("x{0}", multiplier) : string.Empty;
            var multipliers = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");
            if (multipliers != null)
            {
                multipliers.Select(i => i as BitmapTextNode).ForEach(i => i.Text = multiplierText);
            }
        }

        public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            // An empty win list yields an empty action, so no sound plays. Otherwise the sound
            // starts only when the action runs, not when it is built.
            if (!winLines.Any())
            {
                return new EmptyIntervalAction();
            }
            else
            {
                return new FuncIntervalAction(() => reelSoundModel.WinSound.Play());
            }
        }

        public static AbstractIntervalAction StopWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            // Mirrors PlayWinSound: stopping is skipped when there were no winning lines.
            if (!winLines.Any())
            {
                return new EmptyIntervalAction();
            }
            else
            {
                return new FuncIntervalAction(() => reelSoundModel.WinSound.Stop());
            }
        }

        public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // Lines are added to the node when the sequence runs, then blinked with timing taken
            // from the spin config.
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex)))),
                new LineBlinkAction(linesNode, spinConfig));
        }

        public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // Same as BlinkAllLines, but with a fixed blink duration of 100 and three iterations
            // instead of the spin config.
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex)))),
                new LineBlinkAction(linesNode, blinkDuration: 100, blinkIterations: 3));
        }        

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            // Replaces each icon's own animation length as the start duration in fast mode.
            const int durationBeforeLoop = 300; //ms

            var res = new List<AbstractIntervalAction>();
            var allEntities = new List<Entity>();

            // prepare durations and start/stop animation actions
            foreach (var iconIndex in winLine.IconsIndexes)
            {
                // One icon index can map to several entities, and each gets its own action chain.
                var entities = _iconAnimationHelper.GetEntitiesByFinalPosition(iconIndex);
                foreach (var entity in entities)
                {
                    allEntities.Add(entity);
                    // The start and stop lambdas capture this copy, so each action targets its own
                    // entity.
                    var closureEntity = entity;

                    var startAnimAct = new FuncIntervalAction(() =>
                    {
                        _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName);
                    })
                    {
                        // Fast spins cut the start phase to 300 ms only during auto spins or free
                        // spins, and only for symbols other than 20. For example, an 1800 ms
                        // animation on symbol 7 in fast auto spins runs 300 ms, while symbol 20
                        // keeps 1800 ms.
                        Duration = _fastSpinsProvider.IsFastSpinsActive &&
                                    (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) &&
                                    !(winLine.SymbolId == 20)
                            ? durationBeforeLoop
                            : _iconAnimationHelper.GetEntityAnimDuration(entity, animName)
                    };

                    var stopAnimAct = new FuncIntervalAction(() =>
                    {
                        _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName);
                    });

                    ParallelIntervalAction parallelActionStart;
                    ParallelIntervalAction parallelActionStop;

                    // When _animStates is set, the start also sends icon_ plus the symbol id and
                    // the stop sends default, so the shared state node follows the playing symbol.
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct);
                    }
                    else
                    {
                        parallelActionStart = new ParallelIntervalAction(
                            new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("icon_" + winLine.SymbolId))),
                            startAnimAct);

                        parallelActionStop = new ParallelIntervalAction(
                            stopAnimAct,
                            new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default"))));
                    }

                    // LazyAction defers building the sequence until it runs. The timed start plays
                    // once for the start duration, then stop fires, and ShowStaticAnimation keeps
                    // the render system drawing the entity through the animated icon node.
                    var parallelActionWait = new LazyAction(() =>                    
                        new SequenceIntervalAction(
                            new TimedIntervalAction(parallelActionStart, startAnimAct.Duration, 1/*= no repeat*/),
                            parallelActionStop,
                            new FuncIntervalAction(() => entity.AddComponent("ShowStaticAnimation", true))))
                    { Duration = startAnimAct.Duration };//switch static to anim icon after the last animation                
                    res.Add(parallelActionWait);
                }
            }

            // finalize stop / start icons animation
            // AnimationDuration is exact duration of the longest animation                
            var maxIconDuration = res.Select(e => e.Duration).Max();
            // Every chain is set to the longest duration, so chains of 800 and 1200 both become
            // 1200 and all icons finish together. Max needs at least one entity on the line.
            res.ForEach(e => e.Duration = maxIconDuration);

            AnimationDuration = maxIconDuration;

            WinLineAnimationAction = new ParallelIntervalAction(res);
      
            // Entities whose drawable index is in the substitute map get SubstituteIcon; with {5:
            // 12}, drawable 5 gets 12. Removing ShowStaticAnimation sends the entity back to the
            // static draw path, and then every per-icon chain is ended.
            WinLineStopAnimationAction = new SequenceIntervalAction(
                    new FuncIntervalAction(() =>
                    {
                        allEntities.ForEach(e =>
                        {
                            var drawableIndex = e.Get<int>(_drawableIndex);
                            if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(drawableIndex))
                            {
                                e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[drawableIndex]);
                            }

                            //set the icon to static version after animatino was completed
                            e.RemoveComponent("ShowStaticAnimation");
                        });
                    }),
                    new FuncIntervalAction(() => { res.ForEach(e => e.End()); })
                );
        }

    }
}
