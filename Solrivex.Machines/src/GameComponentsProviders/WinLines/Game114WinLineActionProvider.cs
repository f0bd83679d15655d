/*
 * Builds the timed actions that show winning paylines in a slot game: per-icon start and stop
 * animations, line blinking, win-sound start and stop, and multiplier label text. The constructor
 * takes the state machine, fast-spin provider and reel engine from the service container.
 * CreateAnimationActions uses them to time each icon's animation, stretches every icon to the
 * longest time, and stores a parallel play action and a stop action in inherited members. The stop
 * action undoes the "ShowStaticAnimation" flag that each icon's sequence adds and ends every
 * per-icon action. The static helpers use only their arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Scene;
using Pulse;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game114WinLineActionProvider : BaseWinLineActionProvider
	{
		protected readonly ReelsEngine _reelEngine;
		protected readonly IconAnimationHelper _iconAnimationHelper;
		protected readonly Dictionary<int, int> _substituteAnimatedIcons;
		protected readonly Index _drawableIndex;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly GameTimeAccelerationProvider _fastSpinsProvider;
		protected bool _initialized;

		public Game114WinLineActionProvider(ServiceContainer container,
											Dictionary<int, int> iconsSoundPriority = null,
											Dictionary<int, int> substituteAnimatedIcons = null,
											Dictionary<int, int> substituteIconSound = null,
											bool playIconSoundsWithStateMachine = false,
											bool pauseBackSoundOnWinLines = false,
											List<int> pauseBackSoundIconsIdsList = null) : base(container, iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			// The cast throws InvalidCastException if the container's engine is not a ReelsEngine.
			_reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			// Looked up once here; the stop action uses it to read each entity's drawable id for
			// the substitute mapping.
			_drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_substituteAnimatedIcons = substituteAnimatedIcons;
		}

		public static void ProcessMultiplier(ServiceContainer container, int multiplier)
		{
			// A multiplier of 3 gives "x3"; 1 or less gives an empty string, so the labels show no
			// factor.
			var multiplierText = multiplier > 1 ? string.Format("x{0}", multiplier) : string.Empty;

			var iconMultipliers = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");

			if (iconMultipliers != null)
			{
				(from i in iconMultipliers
						select i as BitmapTextNode)
					.ForEach(i => i.Text = multiplierText);
			}
		}


		public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
		{
			// An empty win list yields an EmptyIntervalAction, so no sound call is made.
			return !winLines.Any()
					   ? new EmptyIntervalAction()
					   : new FuncIntervalAction(() => reelSoundModel.WinSound.Play(""), true);
		}

		public static AbstractIntervalAction StopWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
		{
			return !winLines.Any()
					   ? new EmptyIntervalAction()
					   : new FuncIntervalAction(() => reelSoundModel.WinSound.Stop(""), true);
		}

		public static AbstractIntervalAction BlinkAllLines(
			ILinesNode linesNode,
			ILinesModel linesModel,
			ISpinConfig spinConfig,
			List<Line> winLines)
		{
			// The lines are added to the node only when the first step runs; the blink step then
			// takes its timing from spinConfig.
			return new SequenceIntervalAction(
				new FuncIntervalAction(() =>
				linesNode.Add(
					winLines.Select(
						line => linesModel.GetLine(line.LineIndex)))),
				new LineBlinkAction(linesNode, spinConfig));
		}

		public static AbstractIntervalAction FastBlinkAllLines(
			ILinesNode linesNode,
			ILinesModel linesModel,
			ISpinConfig spinConfig,
			List<Line> winLines)
		{
			// Same steps as BlinkAllLines, but the blink gets fixed arguments instead of the spin
			// configuration.
			return new SequenceIntervalAction(
				new FuncIntervalAction(() =>
				linesNode.Add(
					winLines.Select(
						line => linesModel.GetLine(line.LineIndex)))),
				new LineBlinkAction(linesNode, 100, 3));
		}

		protected override void CreateAnimationActions(Line winLine, string animName = "anim")
		{
			var allEntities = new List<Entity>();
			var res = new List<AbstractIntervalAction>();

			foreach (var position in winLine.IconsIndexes)
			{
				var entities = _iconAnimationHelper.GetEntities(position);

				foreach (var entity in entities)
				{
					allEntities.Add(entity);
					var closureEntity = entity;

					var startAnimAct = new FuncIntervalAction(() =>
					{
						_iconAnimationHelper.StartAnimOnEntity(closureEntity, animName);
					}, true)
					{
						// Fast spins during auto spins or a free-spin response cap the icon at
						// 300; otherwise it runs for the entity's own animation length.
						Duration = (_fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(entity, animName)
					};

					// Icons with drawable id 20, 21 or 50 get a fixed 2125 instead of their
					// animation length, still 300 under the fast-spin condition.
					if (closureEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 21
						|| closureEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 20
						|| closureEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 50)
					{
						var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
						var priceSymbolGroup = symbolGroups.Where(g => g.Positions.Contains(position));
						if (priceSymbolGroup != null)
							startAnimAct.Duration = (_fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)) ? 300 : 2125;//1750+375
					}

					var stopAnimAct = new FuncIntervalAction(() =>
					{
						_iconAnimationHelper.StopAnimOnEntity(closureEntity, animName);

						// After stopping, drawable-50 icons also get an "idle" event on their
						// node's state machine.
						if (closureEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 50)
						{
							var node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
							node.StateMachine.SendEvent(new ParamEvent<string>("idle"));
						}
					}, true);

					ParallelIntervalAction parallelActionStart;
					ParallelIntervalAction parallelActionStop;
					// When the inherited _animStates node exists, starting also sends
					// "icon_<SymbolId>" (SymbolId 7 gives "icon_7"), and stopping sends "default".
					if (_animStates == null)
					{
						parallelActionStart = new ParallelIntervalAction(startAnimAct);
						parallelActionStop = new ParallelIntervalAction(stopAnimAct);
					}
					else
					{
						parallelActionStart = new ParallelIntervalAction(
							new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>(string.Format("icon_{0}", winLine.SymbolId))), true),
							startAnimAct
						);
						parallelActionStop = new ParallelIntervalAction(
							stopAnimAct,
							new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")), true)
						);
					}

					// The sequence is built only when the action runs: the timed start for the
					// chosen duration, then the stop, then the ShowStaticAnimation flag. Setting
					// Duration here lets the equalizing step below change it before the action
					// runs.
					var act = new LazyAction(() =>
					{
						var params_res = new AbstractIntervalAction[3]
						{
							new TimedIntervalAction(parallelActionStart, startAnimAct.Duration),
							parallelActionStop,
							new FuncIntervalAction(() => entity.AddComponent<bool>("ShowStaticAnimation", true), true),
						};

						return new SequenceIntervalAction(params_res);
					})
					{
						Duration = startAnimAct.Duration
					};

					res.Add(act);

				}
			}

			// Max throws InvalidOperationException if the line yields no entities, because res is
			// then empty.
			var maxIconDuration = res.Select(e => e.Duration).Max();

			// Icon durations of 1200, 2125 and 300 all become 2125, so every icon on the line ends
			// at the same time.
			res.ForEach(e => e.Duration = maxIconDuration);

			AnimationDuration = maxIconDuration;

			WinLineAnimationAction = new ParallelIntervalAction(res);

			// For each animated entity, first swap in a substitute icon when its drawable id is
			// mapped, and clear the static-animation flag. Then end every per-icon action.
			WinLineStopAnimationAction = new SequenceIntervalAction(
				new FuncIntervalAction(
					() => allEntities.ForEach(e =>
					{
						var subId = e.Get<int>(_drawableIndex);
						if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(subId))
						{
							e.AddComponent<int>("SubstituteIcon", _substituteAnimatedIcons[subId]);
						}
						e.RemoveComponent("ShowStaticAnimation");
					}), true),


				new FuncIntervalAction(() => res.ForEach(e => e.End()), true));

		}
	}
}
