/*
 * Builds scripted animations that fly a newly loaded prize scene showing a coin or multiplier
 * value across the slot, between reel symbol positions, arbitrary points, holder nodes and the HUD
 * win holder. Each Collect method, directly or through another Collect method, loads the scene
 * hidden with LoadSceneToSlot and fixes start and end positions when it is called, not when the
 * actions run. It returns a pair of sequences: the first shows the scene, writes its text and
 * flies it with FlyAnimation; the second removes and disposes the scene and writes back the
 * contest moving node's saved draw order. The second sequence needs the first to have run, because
 * removal expects the scene to have a parent. The HUD variants put a glow event at the front of
 * the second sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using reelengine.pcl.src.GameComponentsProviders;
using MinigameEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	/// <summary>
	/// Collaborators are resolved once in the constructor, and the methods write no per-flight data
	/// into fields. Each flight's state lives only in the actions it returns, so several flights
	/// can be built before any of them runs.
	/// </summary>
	public class FlyActionHelper : IFlyActionHelper
	{
		/// <summary>
		/// Easing for every flight built after it is set. The default is straight-line
		/// interpolation. FlyAnimation copies the current delegate into each action it builds, so
		/// setting InterpolationFunction later leaves already built actions unchanged.
		/// </summary>
		private Func<Vector2D, Vector2D, float, Vector2D> _interpolationFunction = Vector2D.LinearInterpolation;
		public Func<Vector2D, Vector2D, float, Vector2D> InterpolationFunction { set => _interpolationFunction = value; }
		protected readonly GameResourcesProvider _resourcesProvider;
		protected readonly ISlotContentManagerProvider _contentManagerProvider;
		protected readonly ServiceContainer _container;
		protected readonly MultiSceneReelsEngine _reelsEngine;
		protected readonly Node _slotNode;
		private readonly Node _winHolder;
		private readonly Node _hud;
		protected readonly Node _hudMovingNode;
		protected readonly Node _contestMovingNode;
		private readonly Node _animNode;
		/// <summary>
		/// Draw order of contestMovingNode taken at construction. The last step of every cleanup
		/// sequence writes it back, so any draw-order change made to that node while a flight runs
		/// is undone when that flight's cleanup finishes.
		/// </summary>
		protected int _orderToCall;

		public FlyActionHelper(ServiceContainer container)
		{
			_container = container;
			// Explicit cast: construction throws InvalidCastException when the registered engine
			// is not a MultiSceneReelsEngine.
			_reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			// With as, this is null when the provider is another type. GetStartMovingScenePosition
			// reads AnimIconsHolder and SlotNode from it, so every icon-based flight depends on it
			// being set.
			_resourcesProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
			_contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
			// Every prize scene is added as a child of this node, and
			// GetDestinationMovingScenePosition measures destinations from its world position.
			_slotNode = container.GetService<ISlotGame>().GameNode;
			// Null when the resources provider is not a SolrivexGameResourcesProvider. _winHolder
			// and _animNode are then null too, and the HUD-targeting methods fail when they
			// resolve the win holder position or fire the glow.
			_hud = (container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
			_winHolder = _hud?.FindById("TotalWinHolder");
			_animNode = _hud?.FindById("glowAnimation");

			_hudMovingNode = _slotNode.FindById("hudMovingNode");
			_contestMovingNode = _slotNode.FindById("contestMovingNode");
			_orderToCall = _contestMovingNode.DrawOrder;
		}

		/// <summary>
		/// Creates a moving action with passed parameters, on other positions
		/// </summary>
		/// <param name="flyingNode"></param>
		/// <param name="startPos"></param>
		/// <param name="endPos"></param>
		/// <param name="duration"></param>
		/// <returns></returns>
		public AbstractAction FlyAnimation(Node flyingNode, Vector2D startPos, Vector2D endPos, int duration = 500)
		{
			var moveActions = new List<AbstractAction>();

			// Interpolates from startPos to endPos over duration, using whatever easing delegate
			// is set at the moment this action is built. Callers pass durations read from state
			// enter actions, in the same unit as the default of 500.
			var interpolateIntervalAction = new InterpolateIntervalAction<Vector2D>()
			{
				Duration = duration,
				StartValue = startPos,
				EndValue = endPos,
				InterpolateFunction = _interpolationFunction
			};

			// The interval action only produces values; this handler is what moves the node,
			// writing each interpolated value to its local Position on every change.
			interpolateIntervalAction.ValueChange += (Vector2D movePos) =>
			{
				flyingNode.TransformModel.Position = movePos;
			};

			moveActions.Add(interpolateIntervalAction);

			if (!moveActions.Any()) return new EmptyIntervalAction(0);
			return new SequenceAction(moveActions);
		}
		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from positions
		/// </summary>
		/// <param name="startScene"></param>
		/// <param name="destinationPosition"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromPositionToPosition(Vector2D startPosition, Vector2D destinationPosition, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, int digits = 4, bool fromSourceCenter = false, bool toTargetCenter = false, int duration = 0, string valueString = null, string beforeFlyAnim = null)
		{
			var moveActions = new List<AbstractAction>();
			// The scene is loaded hidden and detached. Nothing appears on screen until the first
			// action below runs, so building the pair has no visible effect on its own.
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, 100000);

			// Text, parent and start position are applied when the action runs, but value,
			// valueString and startPosition are the values captured when this method was called.
			moveActions.Add(new FuncIntervalAction(() =>
			{
				// When showValueOnScene is false, the text field is left as the loaded scene has
				// it.
				if (showValueOnScene)
				{
					// A non-blank valueString takes priority over value. Otherwise a multiplier is
					// truncated to an integer (2.9 shows as "2"), and coins go through
					// FormatCoinsOnIcon with the requested digits.
					if (!string.IsNullOrWhiteSpace(valueString))
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
					}
					else
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, isMultiplier ? ((int)value).ToString() : Game140HelperComponent.FormatCoinsOnIcon(value, digits), textField);
					}
				}

				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;
			}));

			// Optional pre-flight state, queued after the scene is shown. The fly event below is
			// sent in its own action so that it comes after this state change instead of together
			// with the showing.
			if (beforeFlyAnim != null)
			{
				moveActions.Add(new ChangeStateAndWaitDurationAction(prizeScene, beforeFlyAnim, null));
			}

			moveActions.Add(new FuncIntervalAction(() => prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState))));
			// Flight time: an explicit nonzero duration wins. Otherwise the flight uses the length
			// of the fly state's enter action, read now at build time, or 0 when that enter action
			// is not an interval action. For example, duration 0 with a 700-long enter action
			// gives a 700-long flight.
			moveActions.Add(FlyAnimation(prizeScene, startPosition, destinationPosition,
				duration != 0 ? duration : (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			//after Roll-up

			var removeActions = new List<AbstractAction>();

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				// Writes back the draw order saved in the constructor. It runs last, after the
				// scene has been disposed.
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			// Item1 shows the scene and flies it; Item2 cleans up. The caller decides when Item2
			// starts, but it must not start before Item1 has added the scene to the slot node.
			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}

		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from top position to scene location
		/// </summary>
		/// <param name="startScene"></param>
		/// <param name="destinationPosition"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromHolderToPosition(Node startScene, Vector2D destinationPosition, double value, bool showValueOnScene = true,
	bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", bool loadFromAdditional = true,
	bool isNeedToSwapNodeDrawOrder = true, int digits = 4, bool fromSourceCenter = false, bool toTargetCenter = false, int duration = 0, string valueString = null, string beforeFlyAnim = null)
		{
			// The start is the holder's position relative to the slot node, moved to the holder's
			// centre when fromSourceCenter is set. The destination passes through as given.
			var startPosition = GetDestinationMovingScenePosition(startScene, fromSourceCenter);

			return CollectFromPositionToPosition(startPosition, destinationPosition, value, showValueOnScene, isMultiplier, featureSceneName, textField, featureFlyState,
				loadFromAdditional, isNeedToSwapNodeDrawOrder, digits, fromSourceCenter, toTargetCenter, duration, valueString, beforeFlyAnim);
		}

		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from history window to correct one on 2nd monitor
		/// </summary>
		/// <param name="startScene"></param>
		/// <param name="destinationScene"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromHolderToMachineHolder(Node startScene, Node destinationScene, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, int digits = 4, bool fromSourceCenter = false, bool toTargetCenter = false, int duration = 0, string valueString = null, string beforeFlyAnim = null)
		{
			// Only the destination is resolved here, centred when toTargetCenter is set. The start
			// is resolved from startScene by CollectFromHolderToPosition.
			var destinationPosition = GetDestinationMovingScenePosition(destinationScene, toTargetCenter);

			return CollectFromHolderToPosition(startScene, destinationPosition, value, showValueOnScene, isMultiplier, featureSceneName, textField,
				featureFlyState, loadFromAdditional, isNeedToSwapNodeDrawOrder, digits, fromSourceCenter, toTargetCenter, duration, valueString, beforeFlyAnim);
		}

		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters to 2 destinations
		/// </summary>
		/// <param name="startScene"></param>
		/// <param name="middleScene"></param>
		/// <param name="destinationScene"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFirstFlyState"></param>
		/// <param name="featureSecondFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <param name="digits"></param>
		/// <param name="waitDuration"></param>
		/// <param name="fromSourceCenter"></param>
		/// <param name="toTargetCenter"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromHolderToMachineHolderWithMiddlePoint(Node startScene, Node middleScene, Node destinationScene, double value,
			bool showValueOnScene = true, bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt",
			string featureFirstFlyState = "anim", string featureSecondFlyState = "anim", bool loadFromAdditional = true, bool isNeedToSwapNodeDrawOrder = true,
			int digits = 4, int waitDuration = 500, bool fromSourceCenter = false, bool toTargetCenter = false)
		{
			var moveActions = new List<AbstractAction>();
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, 100000);

			var startPosition = GetDestinationMovingScenePosition(startScene, fromSourceCenter);
			// All three points are fixed at build time. The middle point is always taken
			// uncentred, whatever fromSourceCenter and toTargetCenter say.
			var middlePosition = GetDestinationMovingScenePosition(middleScene);
			var destinationPosition = GetDestinationMovingScenePosition(destinationScene, toTargetCenter);

			// Unlike CollectFromPositionToPosition, this method has no valueString or pre-flight
			// state, and the first fly event is sent in the same action that shows the scene.
			moveActions.Add(new FuncIntervalAction(() =>
			{
				if (showValueOnScene)
				{
					if (isMultiplier)
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
					}
					else
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(value, digits), textField);
					}
				}

				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;

				// The first fly state starts as the scene appears. Its enter action length, read
				// at build time, also sets the first leg's duration.
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFirstFlyState));
			}));

			//flyTime
			moveActions.Add(FlyAnimation(prizeScene, startPosition, middlePosition, (prizeScene.StateMachine.FindStateById(featureFirstFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			//waitTime
			moveActions.Add(new EmptyIntervalAction(waitDuration));

			// Second leg: after waitDuration, the second fly state starts and the scene moves on
			// from the middle point. Total time is first leg plus wait plus second leg; for
			// example, 600 + 500 + 400 = 1500 when both enter actions are interval actions of
			// those lengths.
			moveActions.Add(new FuncIntervalAction(() =>
			{
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureSecondFlyState));
			}));
			moveActions.Add(FlyAnimation(prizeScene, middlePosition, destinationPosition, (prizeScene.StateMachine.FindStateById(featureSecondFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			//after Roll-up

			var removeActions = new List<AbstractAction>();

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}

		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from on Machines holder to icon
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="startScene"></param>
		/// <param name="destinationScene"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromMachineHolderToIcon(int pos, Vector2D startHolderPos, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", string valueString = null, bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, Vector2D endOffset = default, int duration = 0, string endState = null)
		{
			var moveActions = new List<AbstractAction>();
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, 100000);

			var startPosition = startHolderPos;
			// endOffset is added to the symbol's Position component before reel scaling and the
			// holder offset are applied. With the default zero offset, the scene lands on that
			// Position and not on the symbol centre.
			var endPosition = GetStartMovingScenePosition(pos, endOffset);

			// The text priority matches the other methods: a non-blank valueString first, then a
			// truncated multiplier, then formatted coins.
			moveActions.Add(new FuncIntervalAction(() =>
			{
				if (showValueOnScene)
				{
					if (!string.IsNullOrWhiteSpace(valueString))
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
					}
					else if (isMultiplier)
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
					}
					else
					{
						// Coins use FormatCoinsOnIcon with its own default digit count, because
						// this method takes no digits parameter.
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(value), textField);
					}
				}
				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;

				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
			}));

			//after Roll-up
			moveActions.Add(FlyAnimation(prizeScene, startPosition, endPosition, duration != 0 ? duration : (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			var removeActions = new List<AbstractAction>();

			// Optional closing state, played at the start of cleanup before the scene is removed.
			if (endState != null)
			{
				removeActions.Add(new ChangeStateAndWaitDurationAction(prizeScene, endState, null));
			}

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}

		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from on Machines holder to HUD Win place
		/// </summary>
		/// <param name="destinationScene"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromMachineHolderToHud(Vector2D startHolderPos, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", string valueString = null, bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, Vector2D endOffset = default(Vector2D), int duration = 0, string endState = null)
		{
			var moveActions = new List<AbstractAction>();
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, 100000);

			var startPosition = startHolderPos;
			// The destination is the HUD win holder relative to the slot node, uncentred. It is
			// resolved now, so the flight does not follow a holder that moves afterwards.
			var endPosition = GetDestinationMovingScenePosition(_winHolder);

			moveActions.Add(new FuncIntervalAction(() =>
			{
				if (showValueOnScene)
				{
					if (!string.IsNullOrWhiteSpace(valueString))
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
					}
					else if (isMultiplier)
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
					}
					else
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(value), textField);
					}
				}
				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;

				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
			}));

			//after Roll-up
			moveActions.Add(FlyAnimation(prizeScene, startPosition, endPosition, duration != 0 ? duration : (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			var removeActions = new List<AbstractAction>();

			if (endState != null)
			{
				removeActions.Add(new ChangeStateAndWaitDurationAction(prizeScene, endState, null));
			}

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}

		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from on the position by index to the icon position
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="startScene"></param>
		/// <param name="destinationScene"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <param name="digits"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromMachineHolderToIconWithOffset(int pos, Vector2D startHolderPos, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", string valueString = null, bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, int duration = 0)
		{
			var moveActions = new List<AbstractAction>();
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, 100000);

			var startPosition = startHolderPos;
			// Always targets the symbol centre: half the configured symbol size is added to the
			// symbol's Position, so a 200 by 180 symbol adds (100, 90).
			var endPosition = GetStartMovingScenePosition(pos, GetIconCenterPossitionOffset());

			moveActions.Add(new FuncIntervalAction(() =>
			{
				if (showValueOnScene)
				{
					if (!string.IsNullOrWhiteSpace(valueString))
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
					}
					else if (isMultiplier)
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
					}
					else
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(value), textField);
					}
				}

				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;

				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
			}));

			//after Roll-up
			moveActions.Add(FlyAnimation(prizeScene, startPosition, endPosition,
				duration != 0 ? duration : (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			var removeActions = new List<AbstractAction>();

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}
		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from Icon position by index to the Machines holder
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="startScene"></param>
		/// <param name="destinationScene"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromIconToMachineHolder(int pos, Vector2D destinationHolderPos, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", string valueString = null, bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, bool fromIconCenter = true, Vector2D startOffset = default(Vector2D), Vector2D endOffset = default(Vector2D), int duration = 0, string beforeFlyAnim = null,
			int drawOrder = 100000)
		{
			var moveActions = new List<AbstractAction>();
			// The draw order is chosen by the caller here, while several other methods pass a
			// fixed 100000.
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, drawOrder);

			// With fromIconCenter set, the start is the symbol centre plus startOffset; otherwise
			// it is the symbol Position plus startOffset. Both are added before reel scaling,
			// while endOffset is added to the already resolved destination.
			var startPosition = GetStartMovingScenePosition(pos, fromIconCenter ? GetIconCenterPossitionOffset() + startOffset : startOffset);
			var endPosition = destinationHolderPos + endOffset;

			moveActions.Add(new FuncIntervalAction(() =>
			{
				if (showValueOnScene)
				{
					if (!string.IsNullOrWhiteSpace(valueString))
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
					}
					else if (isMultiplier)
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
					}
					else
					{
						// Coins here go through NumberFormatter.FormatLongCoins1K instead of
						// FormatCoinsOnIcon, so the same value can read differently from the other
						// flights.
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, NumberFormatter.FormatLongCoins1K(value, false, 0), textField);
					}
				}


				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;

			}));

			// Optional pre-flight state, queued between showing the scene and sending the fly
			// event, as in CollectFromPositionToPosition.
			if (beforeFlyAnim != null)
			{
				moveActions.Add(new ChangeStateAndWaitDurationAction(prizeScene, beforeFlyAnim, null));
			}

			moveActions.Add(new FuncIntervalAction(() =>
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState))));

			//after Roll-up
			moveActions.Add(FlyAnimation(prizeScene, startPosition, endPosition,
				duration != 0 ? duration : (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			var removeActions = new List<AbstractAction>();

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}
		/// <summary>
		/// Creates both Collect and Rollup actions with passed parameters, using values from on the position by index to the icon position
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="startScene"></param>
		/// <param name="destinationScene"></param>
		/// <param name="value"></param>
		/// <param name="showValueOnScene"></param>
		/// <param name="isMultiplier"></param>
		/// <param name="featureSceneName"></param>
		/// <param name="textField"></param>
		/// <param name="featureFlyState"></param>
		/// <param name="loadFromAdditional"></param>
		/// <param name="isNeedToSwapNodeDrawOrder"></param>
		/// <returns></returns>
		public Tuple<AbstractAction, AbstractAction> CollectFromIconToIcon(int pos, int endPos, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", string valueString = null, bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, int duration = 0, int drawOrder = 100000, bool fromIconCenter = true, bool toIconCenter = true, Vector2D startOffset = default, Vector2D endOffset = default)
		{
			var moveActions = new List<AbstractAction>();
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, drawOrder);

			var startPosition = GetStartMovingScenePosition(pos, fromIconCenter ? GetIconCenterPossitionOffset() + startOffset : startOffset);
			// Both ends go through GetStartMovingScenePosition. Either end becomes Vector2D.Zero
			// when its reel position has no stopped entity, and the scene then flies from or to
			// that zero point.
			var endPosition = GetStartMovingScenePosition(endPos, toIconCenter ? GetIconCenterPossitionOffset() + endOffset : endOffset);

			moveActions.Add(new FuncIntervalAction(() =>
			{
				if (showValueOnScene)
				{
					if (!string.IsNullOrWhiteSpace(valueString))
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
					}
					else if (isMultiplier)
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
					}
					else
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(value), textField);
					}
				}

				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;

				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
			}));

			//after Roll-up
			moveActions.Add(FlyAnimation(prizeScene, startPosition, endPosition,
				duration != 0 ? duration : (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			var removeActions = new List<AbstractAction>();

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}

		//Icon to machines where we can use offset for start position
		public Tuple<AbstractAction, AbstractAction> CollectFromIconToMachineHolderWithStartOffset(int pos, Vector2D destinationHolderPos, Vector2D startOffset,
			double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", int drawOrder = 100000, string textField = "icon_txt", string featureFlyState = "anim", string valueString = null, bool loadFromAdditional = true,
			bool isNeedToSwapNodeDrawOrder = true, BaseNode parent = null, int duration = 0)
		{
			var moveActions = new List<AbstractAction>();
			var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, drawOrder);

			// startOffset is applied to the symbol Position without the centre offset, so a caller
			// wanting the centre must include half the symbol size in startOffset.
			var startPosition = GetStartMovingScenePosition(pos, startOffset);
			// The destination is used exactly as passed; no offset or centring is applied.
			var endPosition = destinationHolderPos;

			moveActions.Add(new FuncIntervalAction(() =>
			{
				if (showValueOnScene)
				{
					if (!string.IsNullOrWhiteSpace(valueString))
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
					}
					else if (isMultiplier)
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
					}
					else
					{
						Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(value), textField);
					}
				}

				_slotNode.AddChild(prizeScene);
				prizeScene.Visible = true;
				prizeScene.TransformModel.Position = startPosition;

				prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
			}));

			//after Roll-up
			moveActions.Add(FlyAnimation(prizeScene, startPosition, endPosition,
				duration != 0 ? duration : (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			var removeActions = new List<AbstractAction>();

			// after that destroy scene
			removeActions.Add(RemoveCreatedSceneFromSlotAction(prizeScene));

			// back sceneHolder children order by default
			removeActions.Add(new FuncIntervalAction(() =>
			{
				_slotNode.RemoveChild(prizeScene);
				prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
				prizeScene.TransformModel.Scale = new Vector2D(1, 1);
				prizeScene.Visible = false;
				prizeScene.Dispose();
			}));

			removeActions.Add(new FuncIntervalAction(() =>
			{
				_contestMovingNode.DrawOrder = _orderToCall;
			}));

			return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(moveActions), new SequenceAction(removeActions));
		}


		public Tuple<AbstractAction, AbstractAction> CollectSceneOnIconToHud(int pos, double value, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim",
			int duration = 0, string valueString = null, Vector2D startOffset = default(Vector2D))
		{
			var endPosition = GetDestinationMovingScenePosition(_winHolder);

			// Reuses the icon-to-holder flight with the HUD win holder as the target. The draw
			// order is fixed at 100000, and fromIconCenter keeps its default of true, so
			// startOffset is measured from the symbol centre.
			var collect = CollectFromIconToMachineHolder(pos, endPosition, value, showValueOnScene,
				isMultiplier, featureSceneName, textField, featureFlyState, valueString, startOffset: startOffset, duration: duration, drawOrder:100000);

			// Item1 is returned unchanged. The glow event becomes the first step of cleanup, so it
			// fires as soon as the caller starts Item2, before the scene is removed.
			return new Tuple<AbstractAction, AbstractAction>(collect.Item1,
				new SequenceAction(new FuncIntervalAction(() => _animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))),
					collect.Item2));
		}

		public Tuple<AbstractAction, AbstractAction> CollectSceneOnIconToHudWithCustomOffset(int pos, double value, Vector2D offset, bool showValueOnScene = true,
			bool isMultiplier = false, string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim",
			int duration = 0, string valueString = null)
		{
			var destinationPos = GetDestinationMovingScenePosition(_winHolder);

			// Same HUD target as CollectSceneOnIconToHud, but offset is used without centring and
			// the draw order is the callee's default.
			var collect = CollectFromIconToMachineHolderWithStartOffset(pos, destinationPos, offset, value, showValueOnScene,
				isMultiplier, featureSceneName, textField: textField, featureFlyState: featureFlyState, valueString: valueString, duration: duration);

			return new Tuple<AbstractAction, AbstractAction>(collect.Item1,
				new SequenceAction(new FuncIntervalAction(() => _animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))),
					collect.Item2));
		}

		public Node LoadSceneToSlot(string sceneName, bool loadFromAdditional = false, int drawOrder = 100000)
		{
			Node scene = null;
			// loadFromAdditional chooses between the additional and the slot content manager. The
			// Collect methods pass true by default, while this method's own default is false.
			if (loadFromAdditional)
			{
				scene = _contentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManagerProvider.GetAdditionalContentManager(),
					sceneName);
			}
			else
			{
				scene = _contentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManagerProvider.GetSlotContentManager(),
					sceneName);
			}

			// A scene that arrives already initialized is not initialized a second time.
			if (!scene.IsInitialized) scene.Initialize();
			// The Collect methods pass either 100000 or their caller's drawOrder here.
			scene.DrawOrder = drawOrder;
			scene.RemoveMask();
			// The scene stays hidden until a Collect method's show action adds it to the slot node
			// and makes it visible.
			scene.Visible = false;

			return scene;
		}

		/// <summary>
		/// Get zero-position remains!!! of some reel based on index and lineSize, because of reelsTransform!
		/// Not working correctly with jumping symbols on reels
		/// Always needs to offset it by symbolSize/2 to get center of the symbol
		/// </summary>
		/// <param name="positionOnReels"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
		{
			// The flat position index is split by the engine into the two values used below to
			// read the stopped entities at that place on the reels.
			var reelTopPosition = _reelsEngine.GetReelByPosition(positionOnReels);
			var reelIndex = _reelsEngine.GetLineByPosition(positionOnReels);

			// The component index is looked up by name on every call and used to read the symbol
			// position from the entity.
			Index compIndex = _reelsEngine.EntityEngine.GetComponentIndex("Position");

			var firstEntityFromIndex = _reelsEngine.GetReelStopedEntities(reelTopPosition, reelIndex).FirstOrDefault();

			// With no stopped entity the result is Vector2D.Zero, which callers cannot tell apart
			// from a real position at the origin.
			if (firstEntityFromIndex == null) return Vector2D.Zero;

			var prizeStartPos = firstEntityFromIndex.Get<Vector2D>(compIndex);
			// The offset is added in the same space as the entity position, so it is scaled
			// together with it below.
			prizeStartPos += offset;

			//add global position of animation holder
			var postionAdjust = _resourcesProvider.AnimIconsHolder.TransformModel.WorldPosition;

			// Worked example: Position (10, 20) plus offset (100, 90) gives (110, 110). A uniform
			// scale of 0.5 on the slot node's first child makes it (55, 55), and a holder world
			// position of (300, 40) gives (355, 95). The slot node must have at least one child.
			return prizeStartPos * _resourcesProvider.SlotNode.Children[0].TransformModel.Scale + postionAdjust;
		}

		public Vector2D GetDestinationMovingScenePosition(Node destinationHolder)
		{
			// Uncentred shortcut for the two-argument overload.
			return GetDestinationMovingScenePosition(destinationHolder, false);
		}

		public Vector2D GetDestinationMovingScenePosition(string name)
		{
			// Uncentred position of the node with this id, searched under the slot node.
			return GetDestinationMovingScenePosition(_slotNode.FindById(name));
		}

		public Vector2D GetDestinationMovingScenePosition(Node destinationHolder, bool findCenter)
		{
			// World parameters are recalculated from each node's parent before subtracting, so the
			// result reflects current transforms instead of values from the last update. Both
			// nodes therefore need a parent.
			destinationHolder.TransformModel.CalculateWorldParams(destinationHolder.Parent.TransformModel);
			_slotNode.TransformModel.CalculateWorldParams(_slotNode.Parent.TransformModel);

			// Offset of the holder from the slot node in world units; for example, a holder at
			// (900, 50) and a slot node at (100, 0) give (800, 50).
			var finishPosition = destinationHolder.TransformModel.WorldPosition - _slotNode.TransformModel.WorldPosition;

			// Centring adds half the bounding rect on each axis, so a 200 by 80 holder turns (800,
			// 50) into (900, 90).
			if (findCenter)
			{
				var halfWidth = destinationHolder.BoundingRect.Width / 2;
				var halfHeight = destinationHolder.BoundingRect.Height / 2;

				return finishPosition + new Vector2D(halfWidth, halfHeight);
			}
			return finishPosition;
		}

		public Vector2D GetIconCenterPossitionOffset()
		{
			// Half of the configured symbol size on each axis; for example, (200, 180) gives (100,
			// 90). Callers add it to a symbol Position to reach that symbol's centre.
			return new Vector2D(_reelsEngine.InternalConfig.SymbolSize.X * 0.5f, _reelsEngine.InternalConfig.SymbolSize.Y * 0.5f);
		}

		public void AddCreatedSceneToSlot(Node scene, Vector2D initialPos, BaseNode parent=null)
		{
			if (!scene.IsInitialized) scene.Initialize();
			// With no parent, the scene goes under contestMovingNode, found by id on each call.
			// The position is then set in that parent's space, and the scene is shown.
			if(parent != null)
			{
				parent.AddChild(scene);
			}
			else
			{
				_slotNode.FindById("contestMovingNode").AddChild(scene);
			}
			scene.TransformModel.Position = initialPos;
			scene.Visible = true;
		}

		public void RemoveCreatedSceneFromSlot(Node scene)
		{
			// Requires the scene to have a parent, meaning it must have been added first. The
			// scene is then reset to the default state and unit scale, hidden and disposed.
			scene.Parent.RemoveChild(scene);
			scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
			scene.TransformModel.Scale = new Vector2D(1, 1);
			scene.Visible = false;
			scene.Dispose();
		}

		public AbstractAction AddCreatedSceneToSlotAction(Node scene, Vector2D initialPos, BaseNode parent=null)
		{
			// Deferred form: the scene is attached only when the returned action runs, using the
			// arguments captured now.
			return new FuncIntervalAction(() => AddCreatedSceneToSlot(scene, initialPos, parent));
		}

		public AbstractAction RemoveCreatedSceneFromSlotAction(Node scene)
		{
			// Deferred removal, used as the opening step of every Collect cleanup sequence. The
			// scene must already have a parent when this action runs.
			return new FuncIntervalAction(() => RemoveCreatedSceneFromSlot(scene));
		}
	}
}
