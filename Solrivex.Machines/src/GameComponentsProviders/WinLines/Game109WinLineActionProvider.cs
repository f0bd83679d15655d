/*
 * Builds the timed action trees that animate a winning slot line. Static helpers play the win
 * sound, blink lines and update the multiplier labels. The CreateAnimationActions override turns
 * every entity at each winning icon position into a lazily built start/stop animation sequence.
 * The constructor pulls the state machine, time-acceleration provider, reel engine and icon
 * animation helper from the service container, and each CreateAnimationActions call also fetches
 * the Game109WildReelProvider. On reels in the first wild-reel group, icons get a
 * ShowStaticAnimation component instead of animating, unless the line's symbol id is 1; results go
 * to the base class's WinLineAnimationAction, WinLineStopAnimationAction and AnimationDuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109;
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
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using NetAPI = ReelEngine.NetAPI;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game109WinLineActionProvider : BaseWinLineActionProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// May be null, in which case the stop action adds no SubstituteIcon component to any
        /// entity.
        /// </summary>
        protected readonly Dictionary <Int32, Int32> _substituteAnimatedIcons;//mm: map iconId to swapped (animation) iconId
        protected readonly Index _drawableIndex;
        protected readonly GameStateMachine<NetAPI.ISpinResponse> _gameStateMachine;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        private ServiceContainer _container;

        protected bool _initialized = false;

        public Game109WinLineActionProvider(
            ServiceContainer container,
            Dictionary <Int32, Int32> iconsSoundPriority = null,
            Dictionary <Int32, Int32> substituteAnimatedIcons = null,
            Dictionary <Int32, Int32> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false,
            bool pauseBackSoundOnWinLines = false,
            List <Int32> pauseBackSoundIconsIdsList = null
        ) : base(
            container,
            iconsSoundPriority,
            substituteIconSound,
            playIconSoundsWithStateMachine,
            pauseBackSoundOnWinLines,
            pauseBackSoundIconsIdsList,
            null
        )
        {
            _container = container;
            _gameStateMachine = container.GetService <IGameStateMachineProvider>().GameStateMachine;
            _fastSpinsProvider = container.GetService <GameTimeAccelerationProvider>();
            // The engine provider's GameEngine must be a ReelsEngine, otherwise this cast throws
            // during construction.
            _reelEngine = (ReelsEngine)container.GetService <ISlotGameEngineProvider>().GameEngine;
            // Component index resolved once here; the stop action uses it to read each entity's
            // icon id.
            _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _substituteAnimatedIcons = substituteAnimatedIcons;
        }

        /// <summary>
        /// Writes the multiplier text into every resource found under "multiplier": a multiplier of
        /// 3 gives "x3", while 1 or less clears the text to an empty string.
        /// </summary>
        public static void ProcessMultiplier(ServiceContainer container, Int32 multiplier)
        {
            var multiplierText = multiplier > 1 ? $"x{multiplier}" : string.Empty;
            var multipliers = container.GetService <IGameResourcesProvider>().FindIcon("multiplier");
            if (multipliers != null)
            {
                multipliers
                .Select(i => i as BitmapTextNode)
                .ForEach(i => i.Text = multiplierText);
            }
        }

        /// <summary>
        /// An empty win list yields a zero-length empty action, so callers can always put the
        /// result into a sequence.
        /// </summary>
        public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List <NetAPI.Line> winLines)
        {
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(0);
            }

            return new FuncIntervalAction(() => reelSoundModel.WinSound.Play(""), true);
        }

        /// <summary>
        /// First adds the model line for each win's LineIndex to the lines node, then blinks them
        /// with timing taken from the spin config.
        /// </summary>
        public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List <NetAPI.Line> winLines) {
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => { linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))); }, true),
                new LineBlinkAction(linesNode, spinConfig));
        }

        /// <summary>
        /// Same as BlinkAllLines, but LineBlinkAction gets the fixed arguments 100 and 3 instead of
        /// the spin config.
        /// </summary>
        public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List <NetAPI.Line> winLines) {
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => { linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))); }, true),
                new LineBlinkAction(linesNode, 100, 3));
        }

        /// <summary>
        /// Builds one LazyAction per entity at every icon position of the line. All of them are
        /// stretched to the longest duration and run in parallel, and a separate stop sequence is
        /// prepared.
        /// </summary>
        protected override void CreateAnimationActions(NetAPI.Line winLine, String animName = "anim")
        {
            // создаем ренд акшны для каждой иконки
            var res = new List<AbstractIntervalAction>();
            var wildReelProvider = _container.GetService <Game109WildReelProvider>();

            // вычисляем максимальный interval из всех (воспроизведения анимации для разных иконок, длятся разное время)
            var allEntities = new List <Entity>();

            foreach (var position in winLine.IconsIndexes)
            {
                var entities = _iconAnimationHelper
                               .GetEntities(position);

                //Вычисляем акции по показу анимации каждой иконки для каждой геометрии с иконкой this_icon
                foreach (var entity in entities)
                {
                    // Kept so the stop sequence can reset every entity touched by this line, not
                    // only the last one.
                    allEntities.Add(entity);
                    // Copy captured by the lambdas so each action refers to its own entity.
                    var closureEntity  = entity;
                    // Only the first group returned here is ever checked, and a null or empty
                    // result means no reel is treated as wild.
                    var specGroup      = wildReelProvider.GetWildReelsPositions();
                    // Positions are row-major: with 5 reels, position 8 gives reelIndex 8 % 5 = 3
                    // and lineIndex 8 / 5 = 1.
                    var reelIndex      = (Int32)(position % _reelEngine.ReelConfig.ReelCount);
                    var lineIndex      = (Int32)(position / _reelEngine.ReelConfig.ReelCount);
                    // Saved before the start action may overwrite the drawable index, so the stop
                    // action can restore it.
                    var realDrawOrder  = entity.Get <Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // Duration is 300 when fast spins are on during autospins or free spins;
                    // otherwise it is this entity's own animation length.
                    var startAnimAct   = new FuncIntervalAction(() =>
                    {
                        // On a wild reel, when the line's symbol is not 1, every stopped entity in
                        // that reel column with drawable index 1, 13 or 14 is tagged
                        // ShowStaticAnimation. A tag is added only if the entity lacks one.
                        for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                        {
                            var entitys = _reelEngine.GetReelStopedEntities(position % 6, i, true); // иконки на остановке
                            foreach (var e in entitys)
                            {
                                if ((e.Get<Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1
                                     || e.Get<Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 13
                                     || e.Get<Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 14)
                                    && specGroup != null
                                    && specGroup.Any()
                                    && specGroup.First().Positions.Contains(position % 6)
                                    && winLine.SymbolId != 1)
                                {
                                    if (!e.HasComponent <Boolean>(_reelEngine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                                        e.AddComponent("ShowStaticAnimation", true);
                                }
                            }
                        }

                        // Reels outside the wild group, and any line whose symbol is 1, get a real
                        // animation.
                        if ((specGroup == null || !specGroup.Any() || !specGroup.First().Positions.Contains(position % 6)) || winLine.SymbolId == 1)
                        {
                            if (entity.Get <Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 15
                                && winLine.SymbolId == 1)
                            {
                                // For symbol 1, an entity showing drawable index 15 is switched to
                                // the icon id from the server's ViewReels at this reel and row
                                // before animating.
                                entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex]);
                            }
                            _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName, false);
                        }
                        // On a wild reel, only an entity showing index 15 is tagged static instead
                        // of being animated.
                        if (specGroup != null && specGroup.Any() && specGroup.First().Positions.Contains(position % 6) && winLine.SymbolId != 1)
                        {
                            if (entity.Get <Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 15)
                            {
                                if (!entity.HasComponent <Boolean>(_reelEngine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                                    entity.AddComponent("ShowStaticAnimation", true);
                            }
                        }
                    }, true) { Duration = _fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(entity, animName) };
                    // Undoes the start action: removes the tags from stopped entities in the
                    // column, stops the animation and restores the saved drawable index.
                    var stopAnimAct  = new FuncIntervalAction(() =>
                    {
                        for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                        {
                            var entitys = _reelEngine.GetReelStopedEntities(position % 6, i, true); // иконки на остановке
                            foreach (var e in entitys)
                            {
                                if ((e.Get<Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1
                                     || e.Get<Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 13
                                     || e.Get<Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 14)
                                    && specGroup != null
                                    && specGroup.Any()
                                    && specGroup.First().Positions.Contains(position % 6)
                                    && winLine.SymbolId != 1)
                                {
                                    if (e.HasComponent <Boolean>(_reelEngine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                                        e.RemoveComponent("ShowStaticAnimation");
                                }
                            }
                        }

                        if ((specGroup == null || !specGroup.Any() || !specGroup.First().Positions.Contains(position % 6)) || winLine.SymbolId == 1)
                        {
                            _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName, false);
                            entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), realDrawOrder);
                        }

                        if (specGroup != null && specGroup.Any() && specGroup.First().Positions.Contains(position % 6) && winLine.SymbolId != 1)
                        {
                            if (entity.Get <Int32>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 15)
                            {
                                if (!entity.HasComponent <Boolean>(_reelEngine.EntityEngine.GetComponentIndex("ShowStaticAnimation")))
                                    entity.RemoveComponent("ShowStaticAnimation");
                            }
                        }
                    }, true);

                    ParallelIntervalAction parallelActionStart;
                    ParallelIntervalAction parallelActionStop;

                    // Without an animation state machine only the icon actions run. Otherwise the
                    // start sends the event icon_{SymbolId} alongside it, and the stop sends
                    // "default".
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop  = new ParallelIntervalAction(stopAnimAct);
                    }
                    else
                    {
                        parallelActionStart = new ParallelIntervalAction(
                            new FuncIntervalAction(() => { _animStates.StateMachine.SendEvent(new ParamEvent <string>($"icon_{winLine.SymbolId}")); }, true),
                            startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(
                            stopAnimAct,
                            new FuncIntervalAction(() => { _animStates.StateMachine.SendEvent(new ParamEvent <string>("default")); }, true)
                            );
                    }
                    // The sequence is created only when the action runs. Its Duration is set up
                    // front so the maximum can be computed before it exists.
                    LazyAction act = new LazyAction(() =>
                    {
                        // The start runs for exactly its own duration, then the stop step runs,
                        // and finally the entity is tagged ShowStaticAnimation.
                        AbstractIntervalAction[] acts =
                        {
                            new TimedIntervalAction(parallelActionStart, startAnimAct.Duration, 1),
                            parallelActionStop,
                            (new FuncIntervalAction(() => entity.AddComponent("ShowStaticAnimation", true), true)),
                        };
                        return new SequenceIntervalAction(acts);
                    }){ Duration = startAnimAct.Duration };
                    res.Add(act);
                }
            }

            //раз длительность "стоп" акшена от длительности активного, то надо ей выставить нормальную длительность
            var maxIconDuration = res.Select(e => e.Duration).Max();

            // Every per-icon action gets the same duration so the parallel group ends together.
            res.ForEach(e => { e.Duration = maxIconDuration; });
            AnimationDuration = maxIconDuration;

            var actionList = new List <AbstractIntervalAction>();

            // At stop, entities whose icon id is in the substitution map get a SubstituteIcon
            // component, and every entity loses its ShowStaticAnimation tag.
            actionList.Add(new FuncIntervalAction(() =>
            {
                allEntities.ForEach(e =>
                {
                    var iconId = e.Get <Int32>(_drawableIndex);
                    if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(iconId))
                    {
                        e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[iconId]);
                    }

                    e.RemoveComponent("ShowStaticAnimation");
                });
            },  true));
            // Runs after the reset so each per-icon action is ended once its entities are
            // restored.
            actionList.Add(new FuncIntervalAction(() => res.ForEach(e => e.End()), true));
            // All per-icon actions play together, and the stop sequence is kept separately for the
            // base class to run.
            WinLineAnimationAction    = new ParallelIntervalAction(res);
            WinLineStopAnimationAction= new SequenceIntervalAction(actionList.ToArray());
        }
    }
}
