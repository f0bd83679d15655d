/*
 * Builds the timed actions that present winning lines for this game. Static helpers set the
 * multiplier text directly and return actions that start or stop the win sound or make lines
 * blink. CreateAnimationActions turns one winning line into per-icon animation actions, gives them
 * a common duration, and stores them in the inherited WinLineAnimationAction,
 * WinLineStopAnimationAction and AnimationDuration. The stop action works on the entity list and
 * action list captured by that same call, so it only undoes the icons that call animated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game141WinLineActionProvider: BaseWinLineActionProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// Maps an icon id to the id that replaces it once its win animation is stopped; null turns
        /// replacement off.
        /// </summary>
        protected readonly Dictionary<int, int> _substituteAnimatedIcons;
        protected readonly Pulse.Entities.Index _drawableIndex;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;

        protected bool _initialized;

        public Game141WinLineActionProvider(
            ServiceContainer container,
            Dictionary<int, int> iconsSoundPriority = null,
            Dictionary<int, int> substituteAnimatedIcons = null,
            Dictionary<int, int> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false,
            bool pauseBackSoundOnWinLines = false,
            List<int> pauseBackSoundIconsIdsList = null
        ) : base(container, iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _substituteAnimatedIcons = substituteAnimatedIcons;
        }

        public static void ProcessMultiplier(ServiceContainer container, int multiplier)
        {
            // A multiplier of 3 shows "x3"; 1 or less clears the text.
            string multiplierText = multiplier > 1 ? $"x{multiplier}" : string.Empty;

            List<Pulse.Scene.Node> collectedIcons = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");

            // The null-conditional leaves everything unchanged when no "multiplier" icons are
            // found.
            collectedIcons?.Select(i => i as Pulse.Scene.BitmapTextNode)?.ForEach(i => i.Text = multiplierText);
        }

        public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            // An empty win list yields an empty action, so no sound starts; otherwise the sound
            // plays only when the returned action runs.
            if(!winLines.Any())
                return new EmptyIntervalAction();

            return new FuncIntervalAction(()=>
            {
                reelSoundModel.WinSound.Play("");
            });
        }
        public static AbstractIntervalAction StopWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            if(!winLines.Any())
                return new EmptyIntervalAction();

            return new FuncIntervalAction(()=>
            {
                reelSoundModel.WinSound.Stop("");
            });
        }

        public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // The winning lines are added to the lines node first, so the blink action that
            // follows in the sequence has them to blink.
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))), doActionOnEnd:true),
                new LineBlinkAction(linesNode, spinConfig));
        }

        public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // Same as BlinkAllLines, but the blink takes the fixed arguments 100 and 3 instead of
            // the spin config.
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))), doActionOnEnd:true),
                new LineBlinkAction(linesNode,100, 3 ));
        }

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            var res = new List<AbstractIntervalAction>();
            var allEntities = new List<Entity>();

            foreach (var iconIndex in winLine.IconsIndexes)
            {
                var entityList = _iconAnimationHelper.GetEntitiesByFinalPosition(iconIndex);

                foreach (var entity in entityList)
                {
                    // The sticky entity set is looked up again for every entity at the position.
                    var stickyIndex = _reelEngine.EntityEngine.GetComponentIndex("Sticky");
                    var stickyFilter = _reelEngine.EntityEngine.GetFilterByIndex(stickyIndex);
                    var stickyEntities = _reelEngine.EntityEngine.GetEntities(stickyFilter);

                    // An entity animates if it is alone at its position, or if several share the
                    // position and it is sticky; when a sticky entity and another entity share a
                    // position, only the sticky one animates.
                    if ((entityList.Count > 1 && stickyEntities.Array.Contains(entity)) || entityList.Count() < 2)
                    {
                        allEntities.Add(entity);

                        var closureEntity = entity;

                        var startAnimAct = new FuncIntervalAction(()=>
                        {
                            _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName);
                        }){
                            // In fast spins during autospins or free spins each icon animation is
                            // set to 300; otherwise it lasts as long as the entity's own
                            // animation.
                            Duration = _fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) ?
                                300 :
                                _iconAnimationHelper.GetEntityAnimDuration(entity, animName)
                        };

                        var stopAnimAct = new FuncIntervalAction(()=>
                        {
                            _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName);
                        });

                        ParallelIntervalAction parallelActionStart;
                        ParallelIntervalAction parallelActionStop;

                        // Without an animation state machine only the icon animates; with one,
                        // start also sends "icon_" plus the symbol id (symbol 7 gives "icon_7")
                        // and stop sends "default".
                        if (_animStates == null)
                        {
                            parallelActionStart = new ParallelIntervalAction(startAnimAct);
                            parallelActionStop = new ParallelIntervalAction(stopAnimAct);
                        }
                        else
                        {
                           parallelActionStart = new ParallelIntervalAction(
                                new FuncIntervalAction(()=> _animStates.StateMachine.SendEvent(
                                    new ParamEvent<string>($"icon_{winLine.SymbolId}"))), startAnimAct);
                           parallelActionStop = new ParallelIntervalAction(
                               stopAnimAct,
                                new FuncIntervalAction(()=> _animStates.StateMachine.SendEvent(
                                    new ParamEvent<string>("default"))));
                        }

                        // The sequence is built only when the action runs: it holds the animation
                        // for the start duration, stops it, then marks the entity with
                        // ShowStaticAnimation. Duration is set up front so the maximum below can
                        // be taken before anything runs.
                        var lazyAction = new LazyAction(() => new SequenceIntervalAction(
                            new TimedIntervalAction(parallelActionStart, startAnimAct.Duration),
                            parallelActionStop,
                            new FuncIntervalAction(()=> entity.AddComponent("ShowStaticAnimation", true))
                        )){Duration = startAnimAct.Duration};

                        res.Add(lazyAction);
                    }
                }
            }

            var maxIconDuration = res.Select(e => e.Duration).Max();
            // Every per-icon action gets the longest duration, e.g. 800 and 1200 both become 1200,
            // so the parallel action ends together; the inner timed start still uses each icon's
            // own duration.
            res.ForEach(e => e.Duration = maxIconDuration);

            AnimationDuration = maxIconDuration;

            WinLineAnimationAction = new ParallelIntervalAction(res);
            // Stopping first swaps icons and clears the static marks on every animated entity,
            // then ends all per-icon actions.
            WinLineStopAnimationAction = new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                    allEntities.ForEach(e =>
                    {
                        // The drawable component holds the icon id that is looked up in the
                        // substitution map.
                        var iconId = e.Get<int>(_drawableIndex);
                        if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(iconId))
                        {
                            e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[iconId]);
                        }

                        // Removing ShowStaticAnimation undoes the mark set when that icon's
                        // animation finished.
                        e.RemoveComponent("ShowStaticAnimation");
                    }),
                    doActionOnEnd: true),
                new FuncIntervalAction(
                    ()=> res.ForEach(e => e.End()),
                    doActionOnEnd: true));
        }
    }
}
