/*
 * Builds a winning line's per-icon animations like WinLineActionProvider, but with three
 * differences. The start call omits the base's false argument. The start step always lasts the
 * full animation length, with no fast-spin cut. Stopping only clears the "ShowStaticAnimation"
 * marker and ends the per-entity actions, without setting substitute icons. Durations are still
 * padded to the longest entity, and AnimationDuration takes that value.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public class WinLineWithAnimatedFadeActionProvider : WinLineActionProvider
    {
        private readonly IIconModel _iconModel;

        /// <summary>
        /// The three maps are passed in the base constructor's order; all other base options keep
        /// their defaults.
        /// </summary>
        public WinLineWithAnimatedFadeActionProvider(ServiceContainer container, Dictionary<int, int> substituteAnimatedIcons, Dictionary<int, int> iconsSoundPriority, Dictionary<int, int> substituteIconSound) : base(container, iconsSoundPriority, substituteAnimatedIcons, substituteIconSound)
        {
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
        }

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            var res = new List<AbstractIntervalAction>();
            var allEntities = new List<Entity>();

            foreach (var iconId in winLine.IconsIndexes)
            {
                var entities = _iconAnimationHelper.GetEntities(iconId);
                foreach (var entity in entities)
                {
                    allEntities.Add(entity);

                    Entity closureEntity = entity;
                    // The animation length always comes from the entity itself, even during fast
                    // auto spins or free spins.
                    var startAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName), true) { Duration = _iconAnimationHelper.GetEntityAnimDuration(entity, animName) };

                    var stopAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName, false), true);

                    ParallelIntervalAction parallelActionStart;
                    ParallelIntervalAction parallelActionStop;

                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct);
                    }
                    else
                    {
                        var changeStateAct = new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>($"icon_{winLine.SymbolId}")), true);

                        parallelActionStart = new ParallelIntervalAction(changeStateAct, startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct, new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
                    }

                    // The per-entity sequence is built lazily, as in the base class: start held
                    // for the full duration, stop, then mark the entity static.
                    var action = new LazyAction(() => new SequenceIntervalAction(
                        new TimedIntervalAction(parallelActionStart, startAnimAct.Duration, 1),
                        parallelActionStop,
                        new FuncIntervalAction(() => entity.AddComponent("ShowStaticAnimation", true), true)))
                    { Duration = startAnimAct.Duration };
                    res.Add(action);
                    
                }
            }

            // Each action is padded to the longest entity's duration; a line with no entities
            // makes Max throw.
            var maxIconDuration = res.Select(e => e.Duration).Max();
            res.ForEach(e => e.Duration = maxIconDuration);

            AnimationDuration = maxIconDuration;

            WinLineAnimationAction = new ParallelIntervalAction(res);
            // Unlike the base class, no "SubstituteIcon" is added here, so the
            // substituteAnimatedIcons map has no effect at stop.
            WinLineStopAnimationAction = new SequenceIntervalAction(
                new FuncIntervalAction(() => allEntities.ForEach(e => e.RemoveComponent("ShowStaticAnimation")), true),
                new FuncIntervalAction(() => res.ForEach(e => e.End()), true));
        }
    }
}
