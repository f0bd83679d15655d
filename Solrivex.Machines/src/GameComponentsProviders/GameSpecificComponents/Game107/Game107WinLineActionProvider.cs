/*
 * Extends the shared win-line provider so that, after the base per-line actions, it builds one
 * action that animates every icon entity of a line together, plus a matching stop action.
 * CreateActions fills AllWinLineAnimationAction, WinLineStopAnimationAction and AnimationDuration,
 * and these hold only until the next call. Each entity's clip and length are chosen from the spin
 * state, and every entity is stretched to the longest length so that the line ends as one unit.
 * Stopping clears the flag that the start sequence sets and may assign a substitute icon.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    public class Game107WinLineActionProvider : WinLineActionProvider
    {
        /// <summary>
        /// Checked for each start action to shorten animations during fast spins.
        /// </summary>
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// The cast needs the registered resources provider to be a GameResourcesProvider;
        /// otherwise construction throws.
        /// </summary>
        private Node _root;

        public AbstractIntervalAction AllWinLineAnimationAction { get; protected set; }

        public Game107WinLineActionProvider(ServiceContainer container, Dictionary<int, int> iconsSoundPriority = null, Dictionary<int, int> substituteAnimatedIcons = null, Dictionary<int, int> substituteIconSound = null, bool playIconSoundsWithStateMachine = false, bool pauseBackSoundOnWinLines = false, List<int> pauseBackSoundIconsIdsList = null) : base(container, iconsSoundPriority, substituteAnimatedIcons, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList, null)
        {
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
        }

        /// <summary>
        /// The animName argument is ignored; both stages always use "anim".
        /// </summary>
        public override void CreateActions(Line winLine, string animName = "anim")
        {
            base.CreateActions(winLine, "anim");
            CreateAllWinLineAnimationActions(winLine);
        }

        protected void CreateAllWinLineAnimationActions(Line winLine)
        {
            var maxIconDuration = 0;
            var allEntities = new List<Entity>();
            var res = new List<AbstractIntervalAction>();

            // A position can hold several entities, and each one gets its own start and stop
            // chain.
            foreach (var position in winLine.IconsIndexes)
            {
                var entities = _iconAnimationHelper.GetEntities(position);

                foreach (var entity in entities)
                {
                    allEntities.Add(entity);

                    var closureEntity = entity;
                    var closureDrawableIndex = entity.Get<int>(_drawableIndex);

                    // The frame event is sent while the actions are being built, not when they
                    // run.
                    if (closureDrawableIndex >= 1500)
                    {

                        _root.FindById("frame_" + position).StateMachine.SendEvent(new ParamEvent<string>("show_rander"));
                    }
                    // During fast spins in auto or free spins the duration is fixed at 300;
                    // otherwise it is the clip length.
                    var startAnimAct = new FuncIntervalAction(
                        () => _iconAnimationHelper.StartAnimOnEntity(closureEntity, "anim"), true)
                    {
                        Duration = (_fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(entity, "anim"))
                    };

                    // Positions in the BigWildSymbol group play "anim_0", but the duration is
                    // still measured on "anim".
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol") && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Any(x => x == position))
                    {
                        startAnimAct = new FuncIntervalAction(
                        () => _iconAnimationHelper.StartAnimOnEntity(closureEntity, "anim_0"), true)
                        {
                            Duration = (_fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(entity, "anim"))
                        };
                    }

                    var wholeWinLineActionStop = new FuncIntervalAction(
                        () => _iconAnimationHelper.StopAnimOnEntity(closureEntity, "anim"), true);

                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol") && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Any(x => x == position))
                    {
                        wholeWinLineActionStop = new FuncIntervalAction(
                        () => _iconAnimationHelper.StopAnimOnEntity(closureEntity, "anim_0"), true);
                    }
                    AbstractIntervalAction stopAction = wholeWinLineActionStop;
                    // An entity flagged KeepLastAnimationFrame gets an empty stop, so its last
                    // frame stays visible.
                    if (closureEntity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("KeepLastAnimationFrame")) &&
                    closureEntity.Get<bool>(_reelEngine.EntityEngine.GetComponentIndex("KeepLastAnimationFrame")))
                    {
                        stopAction = new EmptyIntervalAction();
                    }

                    ParallelIntervalAction parallelActionStart;
                    ParallelIntervalAction parallelActionStop;
                    // When an animation-state node exists, it receives the line's symbol id on
                    // start and "default" on stop, in parallel with the icon.
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAction);
                    }
                    else
                    {
                        parallelActionStart = new ParallelIntervalAction(
                            new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("icon_" + winLine.SymbolId)), true),
                            startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAction, new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
                    }

                    // The sequence is built only when the lazy action runs; after the stop step,
                    // the entity is marked ShowStaticAnimation.
                    var action = new ReelEngine.Actions.Infra.LazyAction(() => new SequenceIntervalAction(
                        new TimedIntervalAction(parallelActionStart, startAnimAct.Duration),
                        parallelActionStop,
                        new FuncIntervalAction(() => entity.AddComponent<bool>("ShowStaticAnimation", true), true))) { Duration = startAnimAct.Duration };

                    res.Add(action);
                }
            }

            // Max needs at least one entity on the line. Every action is then stretched to the
            // longest duration, e.g. 300, 900 and 600 all become 900.
            maxIconDuration = res.Select(e => e.Duration).Max();
            res.ForEach(e => e.Duration = maxIconDuration);
            // Read by the all-lines action right after this call to size its timeline.
            AnimationDuration = maxIconDuration;

            AllWinLineAnimationAction = new ParallelIntervalAction(res);
            // Tags substitutes and clears the static flag before ending every per-entity action.
            WinLineStopAnimationAction = new SequenceIntervalAction(
                new FuncIntervalAction(
                () => allEntities.ForEach(e =>
                {
                    // The substitute lookup is keyed by the drawable index, not the line's icon
                    // position.
                    var position = e.Get<int>(_drawableIndex);
                    if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(position))
                    {
                        e.AddComponent<int>("SubstituteIcon", _substituteAnimatedIcons[position]);
                    }
                    e.RemoveComponent("ShowStaticAnimation");
                }),
                true),
                new FuncIntervalAction(() => res.ForEach(e => e.End())));
        }

    }
}
