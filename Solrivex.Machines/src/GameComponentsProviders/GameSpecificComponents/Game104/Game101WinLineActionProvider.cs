/*
 * Builds the per-win-line icon animation and sound actions on top of the base win-line provider.
 * CreateAnimationActions turns every entity under each icon index into a lazily built
 * start-then-stop sequence and pads all of them to the longest duration. It then publishes a
 * parallel play action and a stop action that restores the icons. When an animation state machine
 * is present, it is sent an icon event at the start and "default" at the stop.
 * CreateSoundActionsUsingRegularPriority picks the icon's own sound or the generic win sound,
 * together with a stop action that resumes background sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Entities;
using ReelEngine.GameStateMachine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game101WinLineActionProvider : BaseWinLineActionProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// Maps a drawable id to the icon substituted when the line stops; a null map skips
        /// substitution.
        /// </summary>
        protected readonly Dictionary<int, int> _substituteAnimatedIcons;
        protected readonly Index _drawableIndex;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        private ServiceContainer _container;
        private Game104FloatingFeatureProvider _game104FloatingFeatureProvider;

        protected bool _initialized;

        /// <summary>
        /// substituteAnimatedIcons is kept here and not passed to the base; the other options are
        /// forwarded unchanged.
        /// </summary>
        public Game101WinLineActionProvider(
            ServiceContainer container,
            Dictionary<int, int> iconsSoundPriority = null,
            Dictionary<int, int> substituteAnimatedIcons = null,
            Dictionary<int, int> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false,
            bool pauseBackSoundOnWinLines = false,
            List<int> pauseBackSoundIconsIdsList = null) : base(container, iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
        {         
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _substituteAnimatedIcons = substituteAnimatedIcons;
            _game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
        }

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            int maxIconDuration = 0;
            var allEntities = new List<Entity>();
            var res = new List<AbstractIntervalAction>();

            foreach (var iconIndex in winLine.IconsIndexes)
            {
                var entities = _iconAnimationHelper.GetEntities(iconIndex);
                foreach (var entity in entities)
                {
                    allEntities.Add(entity);
                    // Copy of the loop entity, captured by the start and stop lambdas.
                    Entity closureEntity = entity;
                    // Duration is 300 when fast spins are active during auto spins or free spins,
                    // otherwise the entity's own length for animName; it is fixed when the actions
                    // are built, not when they play.
                    var startAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName, false), true)
                    {
                        Duration = (_fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)) ? 300 :
                                                               _iconAnimationHelper.GetEntityAnimDuration(entity, animName)
                    };

                    var stopAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName, false), true);

                    AbstractIntervalAction parallelActionStart;
                    AbstractIntervalAction parallelActionStop;
                    // Without an animation state machine only the icon animation runs. Otherwise
                    // the machine receives "icon_" plus the line's symbol id at the start (symbol
                    // 7 sends icon_7) and "default" at the stop.
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct);
                    }
                    else
                    {
                        var scatterEnterAction = new FuncIntervalAction(() =>
                        _animStates.StateMachine.SendEvent(
                            new ParamEvent<string>("icon_" + winLine.SymbolId)), true);

                        parallelActionStart = new ParallelIntervalAction(
                            scatterEnterAction,
                            startAnimAct);

                        parallelActionStop = new ParallelIntervalAction(
                            stopAnimAct,
                            new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")), true)
                            );
                    }

                    // The sequence is built only when the action starts: the start group is held
                    // for the start duration, then stopped, then the entity is given
                    // ShowStaticAnimation, which the stop action later removes.
                    var action = new LazyAction(() =>
                        {
                            return new SequenceIntervalAction
                            (
                                new TimedIntervalAction(
                                    parallelActionStart,
                                    startAnimAct.Duration, 1),
                                parallelActionStop,
                                new FuncIntervalAction(() => entity.AddComponent("ShowStaticAnimation", true), true)
                            );
                        })
                    {
                        Duration = startAnimAct.Duration
                    };

                    res.Add(action);
                }
            }

            // Padding every action to the longest duration makes the line finish as one unit, so
            // durations 800 and 1200 both become 1200; res must be non-empty here because Max
            // throws on an empty sequence.
            maxIconDuration = res.Select(e => e.Duration).Max();

            res.ForEach(e => e.Duration = maxIconDuration);
            AnimationDuration = maxIconDuration;

            WinLineAnimationAction = new ParallelIntervalAction(res);

            // First swaps in substitute icons for mapped drawable ids and clears
            // ShowStaticAnimation on every collected entity, then ends each per-entity action.
            WinLineStopAnimationAction = new SequenceIntervalAction
                                         (
                                             new FuncIntervalAction(() => allEntities.ForEach(e =>
                                             {
                                                 int drawableId = e.Get<int>(_drawableIndex);
                                                 if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(drawableId))
                                                 {
                                                     e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[drawableId]);
                                                 }

                                                 e.RemoveComponent("ShowStaticAnimation");
                                             }), true),
                                             new FuncIntervalAction(() => res.ForEach(e => e.End()), true)
                                         );
        }

        /// <summary>
        /// Acts only on icon indexes that have sound icon ids; the sound key comes from the line's
        /// symbol id, not from the icon index.
        /// </summary>
        protected override void CreateSoundActionsUsingRegularPriority(Line winLine)
        {
            var wilds = _slotSession.MachinesInfo.Symbols.Where(s => s.Type == "wild" || s.Type == "alternativeWild").Select(s => s.Id).ToList();

            foreach (int iconId in winLine.IconsIndexes)
            {
                var soundIconIds = zio.GetSoundIconIds(iconId);
                var soundModel = _iconSoundModel;

                if (soundIconIds != null && soundIconIds.Any())
                {
                    int drawId = winLine.SymbolId;
                        // Symbol ids above 30 fold onto their base id for the sound lookup, so 33
                        // uses the sound of 3 while 30 stays 30.
                        if (drawId > 30) drawId -= 30;

                    // With a dedicated sound, play pauses the background and starts the icon
                    // sound, stop resumes the background and stops it, and the loop ends at once.
                    if (soundModel.HasSound(drawId))
                    {
                        SequenceIntervalAction action = new SequenceIntervalAction
                        (
                            new FuncIntervalAction(() => PauseBackgroundSound(new int[] { drawId }), true),
                            new FuncIntervalAction(() => PlayIconSound(drawId), false)
                        );
                        WinLineStopSoundAction = new SequenceIntervalAction
                                                (
                                                    new FuncIntervalAction(PlayBackgroundSound, true),
                                                    new FuncIntervalAction(() => StopIconSound(drawId), false)
                                                );
                        SoundId = drawId;
                        WinLineRegularSoundAction = action;
                        break;
                    }
                    else
                    {
                        // Without one, the generic win sound is used and the loop continues;
                        // because drawId depends only on the line, each later qualifying index
                        // rebuilds the same actions.
                        SequenceIntervalAction action = new SequenceIntervalAction
                        (
                            new FuncIntervalAction(() => PauseBackgroundSound(new int[] { drawId }), true),
                            new FuncIntervalAction(() => _reelSoundModel.WinSound.Play(""), false)
                        );
                        WinLineStopSoundAction = new SequenceIntervalAction
                                                (
                                                    new FuncIntervalAction(PlayBackgroundSound, true),
                                                    new FuncIntervalAction(() => _reelSoundModel.WinSound.Stop(""), false)
                                                );
                        SoundId = drawId;
                        WinLineRegularSoundAction = action;
                    }
                }
            }
        }
    }
}
