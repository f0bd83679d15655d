/*
 * Shows a collect progress bar that fills as special symbols land, and animates a flying item from
 * each collecting symbol to the bar. On Init it loads the bar scene for the current aspect ratio,
 * then sets the bar from any SymbolCount group in the response. On Stop it plays each listed
 * symbol's "collect" animation and flies a temporary scene from each symbol to the bar's holder
 * node. It then tweens the bar to CollectCount divided by the configured collect count. On
 * EndBonus it empties a full bar and refills it from any SymbolCountOverLimit groups. All bar
 * values are fractions of collectCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game100
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game100ProgressComponent : ResponseDependentGameComponentProvider
	{
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly ServiceContainer _container;
		protected ReelsEngine _reelEngine;
		protected readonly IGameResourcesProvider _gameResourceProvider;
		protected Node _destinationHolder;
		protected readonly Node _root;
		private int _collectCount;
		private readonly GameTimeAccelerationProvider _fastSpinsProvider;
		private int _collectSpeed;
		protected readonly IReelSoundModel _reelsSoundModel;

		/// <summary>
		/// collectCount is the count that fills the bar. collectSpeed is the flight duration before
		/// fast-spin scaling.
		/// </summary>
		public Game100ProgressComponent(ServiceContainer container, int collectCount, int collectSpeed = 500) : base(container)
		{
			_container = container;
			_collectCount = collectCount;
			_collectSpeed = collectSpeed;
			_root = container.GetService<ISlotGame>().GameNode;

			_reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
			_gameResourceProvider = container.GetService<IGameResourcesProvider>();
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

			if (_destinationHolder != null)
			{
				_destinationHolder.Active = true;
			}

			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

			_gameStateMachine.Init.EnterAction = new SequenceAction(
				new LazyAction(RecoveryAction),
				_gameStateMachine.Init.EnterAction);

			// Both Init additions are prepended, so the resulting order is LoadProgress, then
			// RecoveryAction, then the original Init action.
			_gameStateMachine.Init.EnterAction = new SequenceAction(
				new LazyAction(LoadProgress),
				_gameStateMachine.Init.EnterAction);

			// The Stop and EndBonus additions are appended, so they run after the existing state
			// actions.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(
				_gameStateMachine.Stop.EnterAction,
				new LazyAction(ProgressAction));

			_gameStateMachine.EndBonus.EnterAction = new SequenceAction(
				_gameStateMachine.EndBonus.EnterAction,
				new LazyAction(ProgressOverfillAction));

			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
		}

		/// <summary>
		/// Loads one fly scene per call and attaches it, hidden and in its "default" state, under
		/// contestMovingNode. The result is null if loading fails.
		/// </summary>
		private Node BuildScene()
		{
			var root = _container.GetService<ISlotGame>().GameNode;
			var contentProvider = _container.GetService<ISlotContentManagerProvider>();
			var node = contentProvider.LoadNodeFromContentManagerByAspect(contentProvider.GetSlotContentManager(), "feature.scene");
			if (node != null)
			{
				// int.MaxValue is the highest draw order available, set so the flight draws above
				// the rest.
				node.DrawOrder = int.MaxValue;
				// A state machine is created when the scene lacks one, because the later "anim"
				// and "default" events are sent to it.
				if (node.StateMachine == null)
				{
					node.StateMachine = new ExclusiveState();
				}
				node.StateMachine.SendEvent(new ParamEvent<string>("default"));
				node.Visible = false;
				node.Active = true;
				root.FindById("contestMovingNode").AddChild(node);
			}

			return node;
		}


		/// <summary>
		/// Positions are counted row by row. With 5 reels, position 7 gives column 7 % 5 = 2 and
		/// row 7 / 5 = 1. The stopped entity's position is scaled by the first slot child's scale
		/// and shifted by the animated-icons holder's world position.
		/// </summary>
		protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
		{
			int collIndex = (int)(positionOnReels % _reelEngine.ReelConfig.ReelCount);
			int rowIndex = (int)(positionOnReels / _reelEngine.ReelConfig.ReelCount);

			var positionComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
			var simbolEntity = _reelEngine.GetStopedEntities(collIndex, rowIndex, true).FirstOrDefault();
			var position = simbolEntity.Get<Vector2D>(positionComponentIndex);
			var animNodePosition = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;

			return position * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + animNodePosition;
		}

		/// <summary>
		/// Half the symbol size, for example (100, 90) for a 200 by 180 symbol.
		/// </summary>
		protected virtual Vector2D GetStartPositionOffset()
		{
			return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
		}

		/// <summary>
		/// Recomputes world transforms first so the result is current. It returns the holder's
		/// position relative to the game root. It needs LoadProgress to have set
		/// _destinationHolder, and both nodes need parents.
		/// </summary>
		protected Vector2D GetDestinationMovingScenePosition()
		{
			_destinationHolder.TransformModel.CalculateWorldParams(_destinationHolder.Parent.TransformModel);
			_root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);
			return _destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
		}

		/// <summary>
		/// Builds the flight for one reel position. It shows the scene and starts "anim", moves the
		/// scene to the bar, then hides, detaches and disposes it, so every call gets its own scene
		/// instance.
		/// </summary>
		private AbstractAction CreateFlyAnimAction(int pos)
		{
			var actionList = new List<AbstractAction>();

			var response = _gameStateMachine.CurrentResponse;
			var collectGroup = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolCount").FirstOrDefault();
			var flyScene = BuildScene();

			// Fast spins shorten the flight. With SpinSpeedValue 4 the divisor is 2, so a 500
			// flight takes 250. At 1 or below the divisor stays 1.
			var speedMultiplier = _fastSpinsProvider.SpinSpeedValue > 1 ? _fastSpinsProvider.SpinSpeedValue / 2 : 1;
			// Start and end points are computed inside the factory, from the symbol entities and
			// transforms as they are at that point.
			var moveToTotalAction = new LazyAction(() =>
			{
				var startMovingScenePosition = GetStartMovingScenePosition(pos, GetStartPositionOffset());
				return new InterpolateIntervalAction<Vector2D>().WithParameters(_collectSpeed / speedMultiplier, startMovingScenePosition,
					GetDestinationMovingScenePosition(), Vector2D.LinearInterpolation, d =>
					{
						flyScene.TransformModel.Position = d;
					});
			});

			actionList.Add(new FuncIntervalAction(() =>
			{
				flyScene.Visible = true;
				flyScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}));

			actionList.Add(moveToTotalAction);
			actionList.Add(new FuncIntervalAction(() =>
			{
				flyScene.Visible = false;
				flyScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				flyScene.Parent.RemoveChild(flyScene);
				flyScene.Dispose();
				flyScene = null;
			}));

			if (actionList.Count == 0)
			{
				return new EmptyIntervalAction(0);
			}

			return new SequenceAction(actionList);
		}

		/// <summary>
		/// Picks the 4:3 bar scene when that is the nearest aspect, otherwise the default bar
		/// scene. It adds the chosen scene under contestMovingNode and stores its feature_holder as
		/// the flight target. Its returned action takes zero time.
		/// </summary>
		private AbstractAction LoadProgress()
		{
			var root = _container.GetService<ISlotGame>().GameNode;
			var contentProvider = Container.GetService<ISlotContentManagerProvider>();
			var displayConfigurationGame = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
			var aspect = displayConfigurationGame.GetNearestAspect();
			Node contestNode;
			if (aspect == AspectType.Ratio4X3)
			{
				contestNode = contentProvider.GetSlotContentManager().Load<Node>("progressive_bar_mobile4x3.scene");
			}
			else
			{
				contestNode = contentProvider.GetSlotContentManager().Load<Node>("progressive_bar_mobile.scene");
			}
			_destinationHolder = contestNode.FindById("feature_holder");
			root.FindById("contestMovingNode").AddChild(contestNode);

			return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// Returns a zero-length action when there are no special groups, no SymbolCount group, or
		/// no positions.
		/// </summary>
		private AbstractAction ProgressAction()
		{
			var response = _gameStateMachine.CurrentResponse;

			var actionList = new List<AbstractAction>();
			var flyAnimActionList = new List<AbstractAction>();

			if (response.SpecialSymbolGroups == null)
			{
				return new EmptyIntervalAction(0);
			}

			var collectGroup =
				response.SpecialSymbolGroups.Where(x => x.Type == "SymbolCount").FirstOrDefault();
			if (collectGroup == null || collectGroup.Positions == null)
			{
				return new EmptyIntervalAction(0);
			}

			var root = _container.GetService<ISlotGame>().GameNode;

			var progressBar = root.FindById<ProgressBarNode>("progress_bar");
			var perlAnim = root.FindById<Node>("coin_progress");

			var moveActionList = new List<AbstractAction>();

			foreach (var pos in collectGroup.Positions)
			{
				var moveActionSubList = new List<AbstractAction>();

				// A missing position is treated as 0 and split into column and row as in
				// GetStartMovingScenePosition.
				int collIndex = (int)(pos.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
				int rowIndex = (int)(pos.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);

				var entity = _reelEngine.GetStopedEntities(collIndex, rowIndex, true).FirstOrDefault();

				moveActionSubList.Add(new FuncIntervalAction(() => _reelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "collect", false)));
				// KeepLastAnimationFrame holds the symbol on its final collect frame during the
				// wait. It is removed only after the animation is stopped.
				moveActionSubList.Add(new FuncIntervalAction(() => entity.AddComponent("KeepLastAnimationFrame", true)));
				moveActionSubList.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect")));
				moveActionSubList.Add(new FuncIntervalAction(() =>
				{
					_reelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "collect", false);
					// A symbol at DrawableIndex 20 is moved to 50 once its collect animation ends.
					// Other values are left as they are.
					if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 20)
					{
						entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 50);
					}
				}));
				moveActionSubList.Add(new FuncIntervalAction(() => entity.RemoveComponent("KeepLastAnimationFrame")));

				flyAnimActionList.Add(CreateFlyAnimAction(pos.GetValueOrDefault()));
				moveActionList.Add(new SequenceAction(moveActionSubList));
			}
			// The collect sound is stopped and replayed, so it restarts from the beginning. It
			// sits in the flight group, so it starts with the flights.
			flyAnimActionList.Add(new FuncIntervalAction((() =>
			{
				_reelsSoundModel.GetSoundInstance("collect").Stop();
				_reelsSoundModel.GetSoundInstance("collect").Play();
			})));

			// All symbol animations run together. The flights and the sound start together 350
			// after them, and the bar update waits until both branches finish.
			actionList.Add(new ParallelAction(
				new ParallelAction(moveActionList),
				new SequenceAction(
					new EmptyIntervalAction(350), //wait for anim
					new ParallelAction(flyAnimActionList)
				)
			));

			var collected = collectGroup.CollectCount.GetValueOrDefault();

			actionList.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"))));

			// The start value is the bar's value when this action is built. For example, 6
			// collected of 20 tweens the bar to 0.3 over 300.
			var progressBarAction = new InterpolateIntervalAction<float>().WithParameters(300, progressBar.Numeric.Value, (float) collected / _collectCount,
				MathHelper.LinearInterpolation, d => { progressBar.Numeric.Value = d; });
			actionList.Add(progressBarAction);
			// The bar tween already used 300 of the "anim" duration, so only the rest is waited
			// out before returning to "default".
			actionList.Add(new EmptyIntervalAction(((AbstractIntervalAction) perlAnim.StateMachine.FindStateById("anim").EnterAction).Duration - 300));

			actionList.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("default"))));

			return new SequenceAction(actionList);
		}

		/// <summary>
		/// If the SymbolCount group has reached the collect count, the bar is reset to 0
		/// immediately while the action is built, not as a step in the sequence.
		/// </summary>
		private AbstractAction ProgressOverfillAction()
		{
			var response = _gameStateMachine.CurrentResponse;

			var actionList = new List<AbstractAction>();

			if (response.SpecialSymbolGroups == null)
			{
				return new EmptyIntervalAction(0);
			}


			var root = _container.GetService<ISlotGame>().GameNode;

			var progressBar = root.FindById<ProgressBarNode>("progress_bar");

			var collectGroup = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolCount");

			if (collectGroup != null && collectGroup.Any())
			{
				var firstOrDefault = collectGroup.FirstOrDefault();
				var collectCount = firstOrDefault.CollectCount;
				if (collectCount.GetValueOrDefault() >= _collectCount && collectCount != null)
				{
					progressBar.Numeric.Value = 0;
				}
			}

			// Without SymbolCountOverLimit groups, nothing further is shown after the reset.
			var collectOverFillGroup = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolCountOverLimit");
			if (collectOverFillGroup == null || !collectOverFillGroup.Any())
			{
				return new EmptyIntervalAction(0);
			}

			var perlAnim = root.FindById<Node>("coin_progress");

			foreach (var collectGroup2 in collectOverFillGroup)
			{
				var positions2 = collectGroup2.Positions;
				float collected2 = collectGroup2.CollectCount.GetValueOrDefault();

				actionList.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
				// The start value is read while building, so every group's tween starts from the
				// same bar value. After a reset that value is 0. For example, 3 over-limit items
				// of 20 tween the bar to 0.15.
				var progressBarAction = new InterpolateIntervalAction<float>().WithParameters(300, progressBar.Numeric.Value, collected2 / _collectCount,
					MathHelper.LinearInterpolation, d => { progressBar.Numeric.Value = d; });
				actionList.Add(progressBarAction);

				actionList.Add(new EmptyIntervalAction(((AbstractIntervalAction) perlAnim.StateMachine.FindStateById("anim").EnterAction).Duration - 300));
				actionList.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("default"))));
			}

			return new SequenceAction(actionList);
		}

		/// <summary>
		/// Restores the bar on Init without animation, using the response's SymbolCount groups.
		/// </summary>
		private AbstractAction RecoveryAction()
		{
			var response = _gameStateMachine.CurrentResponse;

			var actionList = new List<AbstractAction>();

			if (response.SpecialSymbolGroups == null)
			{
				return new EmptyIntervalAction(0);
			}

			var bonusTriger = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolCount");

			if (bonusTriger == null || !bonusTriger.Any())
			{
				return new EmptyIntervalAction(0);
			}

			var root = _container.GetService<ISlotGame>().GameNode;

			var progressBar = root.FindById<ProgressBarNode>("progress_bar");

			// Each group sets the bar in turn, so the last group's value is the one that remains.
			// For example, 8 of 20 gives 0.4.
			foreach (var bon in bonusTriger)
			{
				var collected2 = bon.CollectCount.GetValueOrDefault();
				actionList.Add(new FuncIntervalAction(() => progressBar.Numeric.Value = (float) collected2 / _collectCount));
			}

			return new SequenceAction(actionList);
		}
	}
}
