/*
 * Plays an expanding-wild scene over the reels for each special symbol group of a marker type. At
 * Stop, ExpandAllAction loads one scene per group, chosen by the icon under the group's first
 * previous position, and plays that scene's row-specific "expand_N" state. The result either runs
 * ahead of the existing Stop action or is handed to the win-line strategy provider when
 * useInStrategy is set. Each scene's Id is set to the marker, so the Accelerate handler can hide
 * and detach it when the next spin begins. Subclasses can override SubscribeActions,
 * PreExpandAction and ExpandAllAction.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Pulse;
	using Pulse.Actions;
	using Pulse.Scene;
	using Pulse.Actions.Interval;
	using Pulse.Entities;
	using Machines.Slots.Common;
	using Machines.Slots.ReelsEngine;
	using Machines.Slots.ReelsEngine.Systems;
	using Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;

	using ReelEngine.GameComponents;
	using ReelEngine.NetAPI;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.Actions.Infra;
	using ReelEngine.DefaultGame.GameComponentsProviders;

	public class ExpandingWildAnimationProvider : GameComponentProvider
	{
		protected readonly GameResourcesProvider GameResourcesProvider;
		protected readonly ISlotContentManagerProvider ContentManagerProvider;
		protected readonly ReelsEngine _reelEngine;
		/// <summary>
		/// Maps an icon animation index to a scene path. The map's first entry is the fallback for
		/// icons that have no entry.
		/// </summary>
		protected readonly Dictionary<int, string> _scenesMap;
		protected readonly IIconsSoundModel _iconSoundModel;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly ServiceContainer _container;
		/// <summary>
		/// Length of the empty interval that runs before the expansion scenes start; 0 means they
		/// start at once.
		/// </summary>
		protected readonly int _preExpandActionDuration;

		public ExpandingWildAnimationProvider(ServiceContainer container, Dictionary<int, string> scenesMap, string marker, bool useInStrategy = false, int preExpandActionDuration = 0) : base(container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			GameResourcesProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
			ContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_scenesMap = scenesMap;
			_preExpandActionDuration = preExpandActionDuration;

			_reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
			CreateSystems(marker);

			_gameStateMachine.Accelerate.Entered += () =>
			{
				// Finds the scenes that ExpandAllAction added, whose Id is the marker, and
				// detaches them so the previous spin's expansions do not stay on screen.
				var scenes = GameResourcesProvider.SlotIconsHolder.FindAllById<Node>(marker);
				foreach (var scene in scenes)
				{
					scene.Visible = false;
					GameResourcesProvider.SlotIconsHolder.RemoveChild(scene);
				}
			};

			SubscribeActions(marker, useInStrategy);
		}

		protected virtual void SubscribeActions(string marker, bool useInStrategy)
		{
			if (useInStrategy)
			{
				_gameStateMachine.Stop.Entered += () => StopOnEntered(marker);
			}
			else
			{
				// The pre-expand and expand actions start together, ahead of the existing Stop
				// action or an empty one if none is set.
				_gameStateMachine.Stop.EnterAction = new SequenceAction(
					new LazyAction(() => new ParallelAction(
					   PreExpandAction(_gameStateMachine.CurrentResponse, marker),
					   ExpandAllAction(_gameStateMachine.CurrentResponse, marker))),
					_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());
			}
		}

		protected void StopOnEntered(string marker)
		{
			var regularWinLineWithSubstituteStrategyProvider = _container.GetService<IWinLineStrategyProvider>() as RegularWinLineWithSubstituteStrategyProvider;
			AbstractAction expandAction = ExpandAllAction(_gameStateMachine.CurrentResponse, marker);
			// An empty result is passed on as null, so the strategy provider sees no expansion
			// animation for this spin.
			regularWinLineWithSubstituteStrategyProvider.ExpandingAnimationAction = expandAction is EmptyIntervalAction ? null : expandAction;
		}

		private void CreateSystems(string marker)
		{
			// Both systems share update order 601.
			var removalsSystem = new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker) { UpdateOrder = 601 };
			removalsSystem.Register();
			var visibilityRestoreSystem = new VisibilityRestoreSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, _reelEngine.InternalConfig) { UpdateOrder = 601 };
			visibilityRestoreSystem.Register();
		}

		protected virtual AbstractAction PreExpandAction(ISpinResponse response, string marker)
		{
			return new EmptyIntervalAction();
		}

		protected virtual AbstractAction ExpandAllAction(ISpinResponse response, string marker)
		{
			// The respin check reads the state machine's current response, not the response
			// argument.
			var responseGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

			if (responseGroup != null && responseGroup.RespinStarted)
			{
				return new EmptyIntervalAction();
			}

			var actions = new List<AbstractIntervalAction>();

			var symbols = GetSymbols(response, marker);
			if (symbols != null && symbols.Any())
			{
				foreach (var symbol in symbols)
				{
					var actionList = new List<AbstractIntervalAction>();

					// Takes the first non-null previous position. With 5 reels, position 7 maps to
					// reel 2, row 1, and the icon shown there selects the scene.
					var position = symbol.PreviousPositions.First(e => e.HasValue).GetValueOrDefault();
					var x = (int)(position % _reelEngine.ReelConfig.ReelCount);
					var y = (int)(position / _reelEngine.ReelConfig.ReelCount);
					var drawableAnimationIndex = response.ViewReels[x][y];
					string scenePath;
					// For an empty map, FirstOrDefault yields a default pair, so the path is null.
					if (!_scenesMap.TryGetValue(drawableAnimationIndex, out scenePath))
						scenePath = _scenesMap.FirstOrDefault().Value;

					var entities = _reelEngine.GetStopedEntities(x, y, true);
					var scene = ContentManagerProvider.GetSlotContentManager().Load<Node>(scenePath);
					scene.Id = marker;
					// The state is chosen by row: for example, row 1 looks for "expand_1". A scene
					// without that state is disposed and its group is skipped.
					var animationState = scene.StateMachine.FindStateById("expand_" + y.ToString());

					if (animationState != null)
					{
						// The maximum draw order keeps the scene above the other children. The
						// scene is placed at the Position of the first stopped entity in that
						// cell.
						scene.DrawOrder = int.MaxValue;
						scene.TransformModel.Position = entities.FirstOrDefault().Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));

						// The scene is added only when the sequence runs, followed by the icon
						// sound and the expand state's enter action. The outer parallel plays the
						// sound once more alongside it.
						actionList.Add(new FuncIntervalAction(() => GameResourcesProvider.SlotIconsHolder.AddChild(scene)));
						actionList.Add(new FuncIntervalAction(() => _iconSoundModel.GetIconSound(drawableAnimationIndex).Play(), true));
						actionList.Add((AbstractIntervalAction)animationState.EnterAction);

						actions.Add(new ParallelIntervalAction(
							new SequenceIntervalAction(actionList),
							new FuncIntervalAction(() => _iconSoundModel.GetIconSound(drawableAnimationIndex).Play())));
					}
					else
					{
						scene.Dispose();
					}
				}

				// A sequence is returned whenever groups exist, even if every scene was skipped.
				// So StopOnEntered only gets null during a respin or when there are no groups.
				return new SequenceAction(
					new EmptyIntervalAction(_preExpandActionDuration),
					new ParallelIntervalAction(actions));
			}

			return new EmptyIntervalAction();
		}

		/// <summary>
		/// Returns null when the response has no special symbol groups.
		/// </summary>
		protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response, string marker) =>
			response.SpecialSymbolGroups?.Where(p => p.Type == marker);
	}
}
