/*
 * Extends win-line handling with an all-icons animation that plays on every entity at the line's
 * positions. Each entity gets a lazily built sequence that starts its animation, waits, stops it
 * and flags the entity with ShowStaticAnimation. All sequences are padded to the longest and run
 * in parallel as AllWinLineAnimationAction. The stop action applies icon substitutions, clears the
 * flag and ends every sequence. CreateActions runs the base setup first, then this build.
 */
using Solrivex.Machines.Slots;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Events;
	using Pulse.Scene;
	using ReelEngine.Actions.Infra;
	using ReelEngine.NetAPI;
	using ReelEngine.Utils;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Pulse.Entities;

	public class Game94WinLineActionProvider : WinLineActionProvider
	{
		private readonly GameTimeAccelerationProvider _fastSpinsProvider;

		public AbstractIntervalAction AllWinLineAnimationAction { get; protected set; }

		public Game94WinLineActionProvider(ServiceContainer container,
					Dictionary<int, int> iconsSoundPriority = null,
					Dictionary<int, int> substituteAnimatedIcons = null,
					Dictionary<int, int> substituteIconSound = null,
					bool playIconSoundsWithStateMachine = false,
					bool pauseBackSoundOnWinLines = false,
					List<int> pauseBackSoundIconsIdsList = null)
					: base(container, iconsSoundPriority, substituteAnimatedIcons, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
		{
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
		}


		public override void CreateActions(Line winLine, string animName = "anim")
		{
			// The base always receives "anim", whatever animName was passed, and the
			// WinLineStopAnimationAction assigned afterwards by CreateAllWinLineAnimationActions
			// is the value left once this returns.
			base.CreateActions(winLine, "anim");
			CreateAllWinLineAnimationActions(winLine);
		}

		protected void CreateAllWinLineAnimationActions(Line winLine)
		{
			var maxIconDuration = 0;
			var allEntities = new List<Entity>();
			var res = new List<AbstractIntervalAction>();
			foreach (int position in winLine.IconsIndexes)
			{
				IEnumerable<Entity> entities = _iconAnimationHelper.GetEntities(position);
				foreach (Entity e in entities)
				{
					allEntities.Add(e);
					Entity closureEntity = e;

					ParallelIntervalAction parallelActionStart;
					ParallelIntervalAction parallelActionStop;

					// Under fast spins during auto or free spins, outside game id "99", each start
					// is shortened to 300; otherwise it lasts the entity's own animation.
					FuncIntervalAction startAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(closureEntity, "anim", false), true)
					{
						Duration = _fastSpinsProvider.IsFastSpinsActive && _slotSession.GameId != "99" && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)
							? 300
							: _iconAnimationHelper.GetEntityAnimDuration(e, "anim")
					};


					// Positions inside the first BigWildSymbol group play "anim_0" instead;
					// FirstOrDefault cannot return null here because Any has just matched the same
					// type.
					if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
							&& _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol")
							&& _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Any(x => x == position))
					{
						startAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(closureEntity, "anim_0", false), true)
						{
							Duration = _fastSpinsProvider.IsFastSpinsActive && _slotSession.GameId != "99" && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)
								? 300
								: _iconAnimationHelper.GetEntityAnimDuration(e, "anim_0")
						};
					}

					AbstractIntervalAction iconStopAnim = new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(closureEntity, "anim", false), true);

					// Entities flagged KeepLastAnimationFrame get a zero-length stop, so
					// StopAnimOnEntity is not called for them.
					if (closureEntity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("KeepLastAnimationFrame")) &&
							closureEntity.Get<bool>(_reelEngine.EntityEngine.GetComponentIndex("KeepLastAnimationFrame")))
					{
						iconStopAnim = new EmptyIntervalAction(0);
					}

					if (_animStates == null)
					{
						parallelActionStart = new ParallelIntervalAction(startAnimAct);
						parallelActionStop = new ParallelIntervalAction(iconStopAnim);
					}
					else
					{
						// When an animation-states node is present, the start also sends
						// icon_<SymbolId> to it, and the stop returns it to default.
						parallelActionStart = new ParallelIntervalAction(
								new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>(string.Format("icon_{0}", winLine.SymbolId))), true),
								startAnimAct);

						parallelActionStop = new ParallelIntervalAction(iconStopAnim, new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")), true));

					}

					// The inner sequence runs start, then stop, then marks the entity with
					// ShowStaticAnimation; Duration is set from the start action so the padding
					// below has a value to compare.
					var stopAnimationAction = new LazyAction(() =>
					{
                        var closureAction = new SequenceIntervalAction(new TimedIntervalAction(parallelActionStart, startAnimAct.Duration,1),
                                parallelActionStop,
                                new FuncIntervalAction(() => e.AddComponent<bool>("ShowStaticAnimation", true), true));

                        return closureAction;
					})
					{
						Duration = startAnimAct.Duration
					};

					res.Add(stopAnimationAction);
				}
			}

			// At least one entity must exist on the line, since Max on an empty list throws
			// InvalidOperationException; durations of 900 and 1500 both become 1500.
			maxIconDuration = res.Select(e => e.Duration).Max();
			res.ForEach(e => e.Duration = maxIconDuration);

			AnimationDuration = maxIconDuration;
			AllWinLineAnimationAction = new ParallelIntervalAction(res);
			WinLineStopAnimationAction = new SequenceIntervalAction
			(
				new FuncIntervalAction(() =>
				{
					allEntities.ForEach(e =>
					{
						int icId = e.Get<int>(_drawableIndex);

						// Substitution is keyed by the entity's drawable icon id, so only icons
						// listed in _substituteAnimatedIcons receive a SubstituteIcon component.
						if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(icId))
						{
							e.AddComponent<int>("SubstituteIcon", _substituteAnimatedIcons[icId]);
						}

						e.RemoveComponent("ShowStaticAnimation");
					});
				}, true),
				new FuncIntervalAction(() => res.ForEach(e => e.End()), true)
			);
		}
	}
}
