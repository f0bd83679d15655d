/*
 * Builds the animations for one winning line on the reels: each icon position on the line is
 * resolved to its entities, and those entities are filtered using the sticky special-symbol groups
 * from the current response and whether each entity carries the Sticky component. Each entity that
 * passes gets a start-then-stop sequence, optionally paired with state-machine events. All
 * sequences run in parallel, stretched to the longest duration. A separate stop action later swaps
 * in substitute icons, clears the static-animation marker and ends every sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autofac;


using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;

using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	public class Game120WinLineActionProvider : WinLineActionProvider
	{
		/// <summary>
		/// Read when each duration is chosen: fast spins during auto or free spins shorten every
		/// icon to 300.
		/// </summary>
		readonly GameTimeAccelerationProvider _fastSpinsProvider;
		public AbstractIntervalAction AllWinLineAnimationAction { get; protected set; }

		public Game120WinLineActionProvider(ServiceContainer container, Dictionary<int, int> iconsSoundPriority = null, Dictionary<int, int> substituteAnimatedIcons = null,
											Dictionary<int, int> substituteIconSound = null, bool playIconSoundsWithStateMachine = false, bool pauseBackSoundOnWinLines = false,
											List<int> pauseBackSoundIconsIdsList = null) : base(container, iconsSoundPriority, substituteAnimatedIcons, substituteIconSound,
																															playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
		{
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
		}

		protected override void CreateAnimationActions(Line winLine, string animName = "anim")
		{
			var res = new List<AbstractIntervalAction>();

			// Entities matched by the Sticky component filter, used below to tell sticky from
			// non-sticky entities at the same position.
			var stickyIndex = _reelEngine.EntityEngine.GetComponentIndex("Sticky");
			var stickyFilter = _reelEngine.EntityEngine.GetFilterByIndex(stickyIndex);
			var matchingStickyEntities = _reelEngine.EntityEngine.GetEntities(stickyFilter);

			// Null-conditionals make a missing response or group list yield null, which the next
			// line turns into an empty list.
			var specGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Sticky").ToList();

			// Flattens the positions of every sticky group into one list of icon indexes.
			var groups = (specGroups ?? new List<SpecialSymbolGroup>()).SelectMany(s => s.Positions).ToList();

			var maxIconDuration = 0;

			var allEntities = new List<Entity>();

			foreach (var iconIndex in winLine.IconsIndexes)
			{
				var entities = _iconAnimationHelper.GetEntitiesByFinalPosition(iconIndex);
				foreach (var entity in entities)
				{
					// An entity animates when any clause holds: its position is in no sticky
					// group; the position is sticky, the line symbol is 1, 31, 32 or 33 and the
					// entity lacks Sticky; the position is sticky, the symbol is none of those and
					// the entity has Sticky; its drawable index is 16 or 17; or sticky groups
					// exist but no entity has Sticky.
					if (!groups.Contains(iconIndex) ||
						groups.Contains(iconIndex) && (winLine.SymbolId == 1 || winLine.SymbolId == 31 || winLine.SymbolId == 32 || winLine.SymbolId == 33) && !matchingStickyEntities.Array.Contains(entity) ||
						groups.Contains(iconIndex) && winLine.SymbolId != 1 && winLine.SymbolId != 31 && winLine.SymbolId != 32 && winLine.SymbolId != 33 && matchingStickyEntities.Array.Contains(entity) ||
						!(groups.Contains(iconIndex) && entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 16 &&
						entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 17) ||
						groups.Count != 0 && matchingStickyEntities.Array.Count() == 0)
					{
						var closureEntity = entity;
						// Kept so the stop action can reset exactly the entities animated here.
						allEntities.Add(closureEntity);

						var animationName = animName;

						var startAnimAct = new FuncIntervalAction(() => { _iconAnimationHelper.StartAnimOnEntity(closureEntity, animationName); })
						{
							// For example, with fast spins on during auto spins the duration is
							// 300 whatever the clip length; otherwise it is the clip's own length.
							Duration = (_fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(entity, animationName)
						};

						// Drawable index 1 plays the animation named after the current free-spins
						// group instead of animName; the name is null when FreeSpinsInfo is null.
						if (closureEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1)
						{
							startAnimAct = new FuncIntervalAction(
									() => { _iconAnimationHelper.StartAnimOnEntity(closureEntity, _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name); })
							{
								Duration = (_fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
									? 300
									: _iconAnimationHelper.GetEntityAnimDuration(entity, _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name)
							};
						}

						var stopAnimAct = new FuncIntervalAction(() => { _iconAnimationHelper.StopAnimOnEntity(closureEntity, animationName); });
						// Mirrors the start choice so the stop targets the same animation name.
						if (closureEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1)
						{
							stopAnimAct = new FuncIntervalAction(
								() => { _iconAnimationHelper.StopAnimOnEntity(closureEntity, _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name); });
						}

						ParallelIntervalAction parallelActionStart;
						ParallelIntervalAction parallelActionStop;

						// With a state machine present, start also sends "icon_<SymbolId>" (symbol
						// 31 gives "icon_31") and stop sends "default".
						if (_animStates == null)
						{
							parallelActionStart = new ParallelIntervalAction(startAnimAct);
							parallelActionStop = new ParallelIntervalAction(stopAnimAct);
						}
						else
						{
							var sendBeginEvent = new FuncIntervalAction(() =>
							{ _animStates.StateMachine.SendEvent(new ParamEvent<string>(string.Format("icon_{0}", winLine.SymbolId))); }, true);
							parallelActionStart = new ParallelIntervalAction(sendBeginEvent, startAnimAct);
							parallelActionStop = new ParallelIntervalAction(stopAnimAct,
								new FuncIntervalAction(() => { _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")); }, true));
						}

						// The sequence is built lazily, but its Duration is set now so the maximum
						// below can read it before anything runs.
						var actionsSeq = new LazyAction(() => new SequenceIntervalAction(new TimedIntervalAction(parallelActionStart, startAnimAct.Duration, 1), parallelActionStop,
							new FuncIntervalAction(() => closureEntity.AddComponent("ShowStaticAnimation", true))))
						{ Duration = startAnimAct.Duration };
						res.Add(actionsSeq);
					}
				}
			}

			// Every icon is stretched to the longest duration so the line finishes together, for
			// example 800 and 1200 both become 1200. The duration is 0 if no icon passed the
			// filter and res is empty.
			maxIconDuration = res.Select(e => e.Duration).DefaultIfEmpty().Max();
			res.ForEach(e => e.Duration = maxIconDuration);

			// Exposes the same stretched duration that every icon action now carries.
			AnimationDuration = maxIconDuration;

			WinLineAnimationAction = new ParallelIntervalAction(res);

			// Runs after the line is shown: substitutes mapped icons by drawable index, removes
			// ShowStaticAnimation, then ends every per-icon action.
			WinLineStopAnimationAction = new SequenceIntervalAction(new FuncIntervalAction(() => { allEntities.ForEach(e =>
			{
				var drawableIndex = e.Get<int>(_drawableIndex);
				if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(drawableIndex))
				{
					e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[drawableIndex]);
				}

				e.RemoveComponent("ShowStaticAnimation");
			});
			}), new FuncIntervalAction(() => { res.ForEach(e => e.End()); }));
		}
	}

}
