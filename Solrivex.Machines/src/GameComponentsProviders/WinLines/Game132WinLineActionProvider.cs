/*
 * Builds timed action trees that play, hold and stop icon animations on one winning line, along
 * with static helpers for the win sound, line blinking and a multiplier label. The constructor
 * takes the state machine, the fast-spin provider, the reel engine, the "DrawableIndex" component
 * handle and the animation helper from the service container, and CreateAnimationActions reads
 * them when it builds actions. Each entity at a line position gets a lazy sequence that starts its
 * animation, stops it and then marks it static. All of these sequences are stretched to the
 * longest duration and run in parallel, and a separate stop action applies icon substitutes and
 * ends them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game132WinLineActionProvider : BaseWinLineActionProvider
    {
        protected readonly ReelsEngine          _reelEngine;
        protected readonly IconAnimationHelper  _iconAnimationHelper;
        /// <summary>
        /// Maps a drawable index to a substitute icon id that is applied when animations stop; null
        /// turns substitution off.
        /// </summary>
        protected readonly Dictionary<int, int> _substituteAnimatedIcons;
        /// <summary>
        /// Handle for the "DrawableIndex" component, resolved once here and used by the stop action
        /// to read each entity's index.
        /// </summary>
        protected readonly Index _drawableIndex;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly GameTimeAccelerationProvider    _fastSpinsProvider;
        protected          bool                            _initialized;

        public Game132WinLineActionProvider(ServiceContainer container,
            Dictionary<int, int>                             iconsSoundPriority        = null,
            Dictionary<int, int>                             substituteAnimatedIcons   = null,
            Dictionary<int, int>                             substituteIconSound       = null,
            bool                                             playIconSoundsWithStateMachine = false,
            bool                                             pauseBackSoundOnWinLines       = false,
            List<int>                                        pauseBackSoundIconsIdsList     = null)
            : base(container, iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList, null)
        {
            _gameStateMachine =  container
                                 .GetService<IGameStateMachineProvider>()
                                 .GameStateMachine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            // The cast requires the engine to be a ReelsEngine; any other engine type throws
            // InvalidCastException here.
            _reelEngine       =  (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawableIndex    =  _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _substituteAnimatedIcons = substituteAnimatedIcons;
        }

        public static void ProcessMultiplier(ServiceContainer container, int multiplier)
        {
            // A multiplier of 1 or less clears the label, while a multiplier of 3, for example,
            // shows "x3".
            string multiplierText = ((multiplier > 1) ? $"x{multiplier}" : string.Empty);
            List<Node> list = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");
            if (list != null)
            {
                // Each node found under "multiplier" is cast with 'as' to BitmapTextNode and given
                // the same text.
                list.Select((Node i) => i as BitmapTextNode).ForEach(delegate (BitmapTextNode i)
                {
                    i.Text = multiplierText;
                });
            }
        }

        public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            // An empty win list gives a zero-length no-op, so callers can put this action into a
            // sequence without checking first.
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(0);
            }

            return new FuncIntervalAction(delegate
            {
                reelSoundModel.WinSound.Play("");
            }, doActionOnEnd: true);
        }

        public static AbstractIntervalAction StopWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(0);
            }

            return new FuncIntervalAction(delegate
            {
                reelSoundModel.WinSound.Stop("");
            }, doActionOnEnd: true);
        }

        public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            return new SequenceIntervalAction(
                new FuncIntervalAction(delegate 
                {
                    // The win lines are added to the node before the blink step runs, so
                    // LineBlinkAction has lines to blink; each Line is mapped to its model line
                    // through LineIndex.
                    linesNode.Add(winLines.Select((Line line) => linesModel.GetLine(line.LineIndex)));
                }), 
                new LineBlinkAction(linesNode, spinConfig));
        }

        public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            return new SequenceIntervalAction(
                new FuncIntervalAction(delegate { linesNode.Add(winLines.Select((Line line) => linesModel.GetLine(line.LineIndex))); }),
                new LineBlinkAction(linesNode, 100, 3));
        }

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            var res = new List<AbstractIntervalAction>();
            var allEntities = new List<Entity>();
            // IconsIndexes holds final reel positions, and a position can hold several entities,
            // so each entity gets its own action.
            foreach (int winLinesIconsIdx in winLine.IconsIndexes)
            {
                var entities = _iconAnimationHelper.GetEntitiesByFinalPosition(winLinesIconsIdx);
                foreach (var entity in entities)
                {
                    allEntities.Add(entity);
                    // The start, stop and static-marker lambdas below all capture this entity.
                    var closureEntity = entity;

                    var startAnimAct = new FuncIntervalAction(() =>
                    {
                         _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName);
                    }, doActionOnEnd: true)
                    {
                        // The duration is cut to 300 only when fast spins are on and the game is
                        // in autospins or free spins; otherwise it is the animation's own length.
                        Duration = _fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) 
                            ? 300
                            : _iconAnimationHelper.GetEntityAnimDuration(closureEntity, animName) 
                    };
                    var stopAnimAct = new FuncIntervalAction(() =>
                    {
                        _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName);
                    }, doActionOnEnd: true);

                    ParallelIntervalAction parallelActionStart;
                    ParallelIntervalAction parallelActionStop;
                    
                    // _animStates comes from the base class. When it is set, starting also sends
                    // "icon_{SymbolId}" (for example "icon_7" for symbol 7) and stopping sends
                    // "default".
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(
                            startAnimAct
                        );
                        
                        parallelActionStop = new ParallelIntervalAction
                        (
                            stopAnimAct
                        );
                    }
                    else
                    {
                        parallelActionStart = new ParallelIntervalAction(
                            new FuncIntervalAction(() =>
                            {
                                _animStates.StateMachine.SendEvent(new ParamEvent<string>($"icon_{winLine.SymbolId}"));
                            }, doActionOnEnd: true),
                            startAnimAct
                        );
                        
                        parallelActionStop = new ParallelIntervalAction
                        (
                            stopAnimAct,
                            new FuncIntervalAction(() =>
                            {
                                _animStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            }, doActionOnEnd: true)
                        );
                    } 

                    // LazyAction builds the sequence only when it runs, so its Duration is set
                    // here from the start duration for the maximum taken below.
                    var action = new LazyAction(() => 
                            new SequenceIntervalAction
                            (
                                new TimedIntervalAction(parallelActionStart, startAnimAct.Duration, 1),
                                parallelActionStop,
                                new FuncIntervalAction(() => closureEntity.AddComponent("ShowStaticAnimation", true),
                                    doActionOnEnd: true)
                            ))
                        { Duration = startAnimAct.Duration };

                    res.Add(action);
                }
            }

            // The line must yield at least one entity, because Max throws on an empty sequence.
            // For example, durations of 300, 1200 and 800 all become 1200, and AnimationDuration
            // is also 1200.
            var maxIconDuration = res.Max(e => e.Duration);
            res.ForEach(e => e.Duration = maxIconDuration);

            AnimationDuration = maxIconDuration;

            // All per-entity sequences run together, so every icon on the line animates at the
            // same time.
            WinLineAnimationAction = new ParallelIntervalAction(res);
            WinLineStopAnimationAction = new SequenceIntervalAction
            (
                new FuncIntervalAction(() =>
                {
                    // Components are changed before the per-entity actions are ended, so
                    // substitutes are in place when the static marker is removed.
                    allEntities.ForEach(e =>
                    {
                        var index = e.Get<int>(_drawableIndex);
                        if (_substituteAnimatedIcons != null)
                        {
                            // For example, if index 4 maps to 10, an entity with index 4 gets a
                            // SubstituteIcon component with value 10.
                            if (_substituteAnimatedIcons.ContainsKey(index))
                            {
                                e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[index]);
                            }
                        }

                        // This removes the marker that each per-entity sequence adds at its end.
                        e.RemoveComponent("ShowStaticAnimation");
                    });
                }, doActionOnEnd: true), 
                new FuncIntervalAction(() => { res.ForEach(ev => ev.End()); }, doActionOnEnd: true) 
            );
        }
    }
}
