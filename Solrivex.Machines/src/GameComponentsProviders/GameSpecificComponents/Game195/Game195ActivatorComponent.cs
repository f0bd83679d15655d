/*
 * Plays the Game195 activator and low-symbol transform animations by building Pulse action trees
 * that run later, not by drawing anything at once. Each public method returns a SequenceAction.
 * Inside it, one sub-sequence per reel position runs under a ParallelAction, and each sub-sequence
 * is start animation and sound, wait for the animation length, then stop. Entities, durations and
 * symbol ids are looked up when the action is built, while response data read inside lambdas is
 * read when the step runs. The constructor resolves every engine, sound and resource service once
 * and stores them for both methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    public class Game195ActivatorComponent : FlyActionHelper
	{
		private Node _gameNode;
		private readonly MultiSceneReelsEngineV2 _reelsEngine;
		private readonly ReelEngine.GameComponents.IReelSoundModel _reelsSoundModel;
		protected readonly IIconsSoundModel _iconSoundModel;
		private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly BaseSlotSoundController _slotSoundController;

		private Random _rnd = new Random();
		/// <summary>
		/// Text node looked up once by id "floating_txt"; CollectActivators switches it to a state
		/// named after the collect count.
		/// </summary>
		private Node _floating_txt;

		public Game195ActivatorComponent(ServiceContainer container) : base(container)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_slotSoundController = container.GetService<BaseSlotSoundController>();
			_gameNode = container.GetService<ISlotGame>().GameNode;
			_floating_txt = _gameNode.FindById("floating_txt");
			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

			// When start and end share the same Y, both extra Hermite vectors have zero X and Y
			// shifted by four symbol heights; otherwise they have zero Y and X shifted by four
			// symbol widths. With SymbolSize.Y = 100 and start.Y = end.Y = 300, they are (0, 700)
			// and (0, -100).
			InterpolationFunction = (start, end, value) =>
			{
				var iconSizeOffsetX = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
				var iconSizeOffsetX2 = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4;
				var iconSizeOffsetY = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
				var iconSizeOffsetY2 = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;
				if (start.Y == end.Y)
				{
					return Vector2D.HermiteInterpolation(new Vector2D(0f, iconSizeOffsetY), start, end,
						new Vector2D(0f, iconSizeOffsetY2), value);
				}
				else
				{
					return Vector2D.HermiteInterpolation(new Vector2D(iconSizeOffsetX, 0), start, end,
						new Vector2D(iconSizeOffsetX2, 0f), value);
				}
			};
		}

		public AbstractAction CollectActivators(Game195ActivatorCollectionInfo info)
		{
			// A null info yields a zero-length action, so callers can always put the result in a
			// sequence.
			if (info == null) return new EmptyIntervalAction(0);

			var flyTracks = new List<AbstractAction>();
			var actionsList = new List<AbstractAction>();

			foreach (var position in info.ActivatorPositions)
			{
				var tracksConcat = new List<AbstractAction>();
				// Only the first stopped entity at the position is animated.
				var entity = _reelsEngine.GetReelStopedEntities(position).FirstOrDefault();
				tracksConcat.Add(new FuncIntervalAction(() =>
				   {
					   _reelsEngine.StartAnimation(entity, "anim");
					   // Stopping before playing restarts icon sound 14 when several activators
					   // fire together.
					   _iconSoundModel.GetIconSound(14).Stop();
					   _iconSoundModel.GetIconSound(14).Play();
				   }));

				// The wait length is the entity's "anim" duration, measured while the action is
				// built.
				tracksConcat.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")));
				tracksConcat.Add(new FuncIntervalAction(() =>
				{
					_reelsEngine.StopAnimation(entity, "anim");
					_iconSoundModel.GetIconSound(14).Stop();
				}));

				actionsList.Add(new SequenceAction(tracksConcat));
			}

			// All activator sequences run together, so the text step starts only after the longest
			// one ends.
			flyTracks.Add(new ParallelAction(actionsList));
			flyTracks.Add(new FuncIntervalAction(() =>
			{
				// With CollectCount 3, the node switches to state "low_3".
				_floating_txt.StateMachine.SwitchToState($"low_{info.CollectCount}");
			}));

			// The state duration is read at build time, using the same "low_N" name as the switch
			// step.
			flyTracks.Add(new EmptyIntervalAction(_floating_txt.StateMachine.GetStateDuration($"low_{info.CollectCount}")));

			flyTracks.Add(new FuncIntervalAction(() =>
			{
			}));

			return new SequenceAction(flyTracks);
		}

		public AbstractAction TransformLowSymbols(Game195TransformLowInfo info)
		{
			// Null info or an empty Positions list yields a zero-length action, and no overlay
			// entities are created.
			if (info == null || !info.Positions.Any()) return new EmptyIntervalAction(0);

			var transformTracks = new List<AbstractAction>();

			// The check runs at build time, but the lambda reads WinLines again when it runs, and
			// every icon on each line goes back to "default" before any transform starts.
			if (_gameStateMachine.CurrentResponse.WinLines != null && _gameStateMachine.CurrentResponse.WinLines.Any())
			{
				transformTracks.Add(new FuncIntervalAction(() =>
				{
					var winLines = _gameStateMachine.CurrentResponse.WinLines;
					foreach (var line in winLines)
					{
						foreach (var iconIndex in line.IconsIndexes)
						{
							var entity = _reelsEngine.GetReelStopedEntities(iconIndex).FirstOrDefault();

							_reelsEngine.SwitchIconToState(entity, "default");
						}
					}
				}));
			}
			// Same reset for icons listed in WinPositions, which runs after the win-line reset and
			// before the transforms.
			if (_gameStateMachine.CurrentResponse.WinPositions != null && _gameStateMachine.CurrentResponse.WinPositions.Any())
			{
				transformTracks.Add(new FuncIntervalAction(() =>
				{
					var winPositions = _gameStateMachine.CurrentResponse.WinPositions;
					foreach (var reelPosition in winPositions)
					{
						foreach (var position in reelPosition.Positions)
						{
							var entity = _reelsEngine.GetReelStopedEntities(position).FirstOrDefault();

							_reelsEngine.SwitchIconToState(entity, "default");
						}
					}
				}));
			}

			var actionsList = new List<AbstractAction>();

			foreach (var position in info.Positions)
			{
				var tracksConcat = new List<AbstractAction>();
				var canUseIndexPosition = position;
				var canUseReelPosition = _reelsEngine.GetReelByPosition(canUseIndexPosition);
				var canUseLinePosition = _reelsEngine.GetLineByPosition(canUseIndexPosition);
				var entity = _reelsEngine.GetReelStopedEntities(canUseIndexPosition).FirstOrDefault();
				// The original symbol's DrawableIndex is read now, before the step below replaces
				// it; it picks the "icon_N" animation.
				var symbolId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
				var newEntity = _reelsEngine.CreateEntity(canUseReelPosition, canUseLinePosition, info.SymbolId, _iconResourceProvider, "FakeAnimIcon");
				var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[canUseReelPosition];
				newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * canUseReelPosition + reelOffset.X, _reelsEngine.ReelConfig.SymbolSize.Y * canUseLinePosition + reelOffset.Y));
				newEntity.AddComponent("Visible", false);
				// The overlay is registered hidden at build time and shown only when its sequence
				// starts.
				newEntity.Register();

				tracksConcat.Add(new FuncIntervalAction(() =>
				{
					_reelsSoundModel.GetSoundInstance("fc_transform").Stop();
					_reelsSoundModel.GetSoundInstance("fc_transform").Play();

					_reelsEngine.StartAnimation(newEntity, $"icon_{symbolId}");
					newEntity.AddComponent("Visible", true);
					entity.AddComponent("Visible", false);
					// Target symbol 15 is drawn as 13 on the real icon; any other id is used
					// unchanged.
					var transformIconId = info.SymbolId == 15 ? 13 : info.SymbolId;
					entity.AddComponent("DrawableIndex", transformIconId);
				}));

				tracksConcat.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, $"icon_{symbolId}")));
				// After the overlay animation, the real icon, now showing the new symbol, is shown
				// again and the overlay is hidden and unregistered.
				tracksConcat.Add(new FuncIntervalAction(() =>
				{
					entity.AddComponent("Visible", true);
					_reelsSoundModel.GetSoundInstance("fc_transform").Stop();
					_reelsEngine.StopAnimation(newEntity, $"icon_{symbolId}");
					newEntity.AddComponent("Visible", false);
					newEntity.Unregister();
				}));

				actionsList.Add(new SequenceAction(tracksConcat));
			}

			// The position transforms run together, after any win-highlight resets added above.
			transformTracks.Add(new ParallelAction(actionsList));

			return new SequenceAction(transformTracks);
		}
	}
}
