/*
 * Drives a quest panel on the slot game node: a progress bar, a map bar measured in 21sts, prize
 * win states and two buttons that scroll the map. All data comes from the current spin response's
 * special symbol groups, looked up by their Type string. The constructor wires everything into the
 * game state machine. Init entry sets the bars directly, Stop runs CompleteQuest before its
 * existing enter action and plays UpdateQuestInfo once entered, and FreeSpins runs MoveProgress
 * first. The button handlers and the animations all read and write progress_map's value and switch
 * the button states from it, so the buttons follow wherever the map currently sits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Entities;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;
using Solrivex.Common.Util;
using Pulse.Components;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	/// <summary>
	/// Builds no public API beyond its constructor; everything it does happens through the handlers
	/// and enter actions that the constructor attaches to the state machine and buttons.
	/// </summary>
	public class Game139BaseGamePanelComponent
	{
		private GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly Node _gameNode;

		private readonly Node _quest_panel;

		/// <summary>
		/// Both bars are found on the game node by id once, in the constructor; progress_map is the
		/// shared value that every map animation and button handler reads and writes.
		/// </summary>
		private readonly ProgressBarNode progress_panel;
		private readonly ProgressBarNode progress_map;
		private readonly Node wins;
		private readonly ButtonNode next_step;
		private readonly ButtonNode prev_step;

		private Pulse.ServiceContainer _container;

		protected readonly IIconsSoundModel _iconSoundModel;
		protected readonly IReelSoundModel _reelsSoundModel;

		/// <summary>
		/// Runs the map-scroll animations started by the two buttons; each click calls End on it
		/// first, so a new click replaces a scroll still running.
		/// </summary>
		private ActionActivator _activator;
		/// <summary>
		/// Runs the collect sequence built on Stop entry, kept apart from _activator so a button
		/// click and the collect sequence do not end each other.
		/// </summary>
		private ActionActivator _collectActivator;

		protected readonly ReelsEngine _reelEngine;
		private IGameResourcesProvider _gameResourceProvider;

		/// <summary>
		/// Resolves every service and node up front, so the named nodes and services must exist
		/// when the component is created. The hook order matters: the enter actions are wrapped
		/// around whatever EnterAction the state machine already holds.
		/// </summary>
		public Game139BaseGamePanelComponent(ServiceContainer c)
		{
			_container = c;
			_gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
			_gameNode = c.GetService<ISlotGame>().GameNode;

			_quest_panel = _gameNode.FindById("quest_panel");

			progress_panel = _gameNode.FindById<ProgressBarNode>("progress_panel");
			progress_map = _gameNode.FindById<ProgressBarNode>("progress_map");
			wins = _gameNode.FindById("wins");
			next_step = _gameNode.FindById<ButtonNode>("next_step");
			prev_step = _gameNode.FindById<ButtonNode>("prev_step");

			_iconSoundModel = c.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = c.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

			_reelEngine = (ReelsEngine)c.GetService<ISlotGameEngineProvider>().GameEngine;

			// MoveProgress is passed as a method, not called, so it reads the response current at
			// FreeSpins entry; it is placed before the existing enter action so the map moves
			// first.
			_gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(MoveProgress), _gameStateMachine.FreeSpins.EnterAction);
			_gameResourceProvider = c.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider;

			_activator = new ActionActivator(_gameNode.Game);
			// Scrolls the map forward one step of 1/21, capped at 2/3, easing over 300 ms; the
			// response is checked only to confirm quest data exists.
			next_step.Clicked += () =>
			{
				_activator.End();
				ISpinResponse response = this._gameStateMachine.CurrentResponse;
				// && binds tighter than ||, so this returns when the groups are null or when
				// neither QuestInfoGroup nor NextQuestInfoGroup is present.
				if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup") && !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
					return;

				SpecialSymbolGroup group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
				if (group == null)
					group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");

				int questStep = group.CollectCount.GetValueOrDefault();
				// 0.0476190485f is the float of 1/21, matching the questStep / 21f scale used
				// elsewhere; 0.666666687f below is the float of 2/3, i.e. 14/21.
				float value = (float)progress_map.Numeric.Value + 0.0476190485f;

				// Example: at 13/21 a click gives 14/21, which reaches the cap, so next is
				// disabled and the bar eases to exactly 2/3 rather than to the computed value.
				if (value >= 0.666666687f)
				{
					next_step.StateMachine.SwitchToState("dis");

					// Quadratic ease-out: with d = end - start it returns start + d·t·(2 - t), so
					// t = 0 gives start, t = 0.5 gives start + 0.75d and t = 1 gives end.
					InterpolateIntervalAction<float> interpolateIntervalAction = new InterpolateIntervalAction<float>()
					{
						Duration = 300,
						StartValue = (float)(double)progress_map.Numeric.Value,
						EndValue = 0.666666687f,
						InterpolateFunction = (value1, value2, amount) =>
						{
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};

					interpolateIntervalAction.ValueChange += v => this.progress_map.Numeric.Value = v;

					// The trailing FuncIntervalAction stops the activator once the ease is done.
					_activator.Action = new SequenceAction(new AbstractAction[]
					{
						interpolateIntervalAction,
						new FuncIntervalAction(() => _activator.Stop())
					});
					_activator.Start();
				}
				else
				{
					InterpolateIntervalAction<float> interpolateIntervalAction2 = new InterpolateIntervalAction<float>()
					{
						Duration = 300,
						StartValue = (float)(double)progress_map.Numeric.Value,
						EndValue = value,
						InterpolateFunction = (value1, value2, amount) =>
						{
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};

					interpolateIntervalAction2.ValueChange += v => this.progress_map.Numeric.Value = v;

					_activator.Action = new SequenceAction(interpolateIntervalAction2, new FuncIntervalAction(() => _activator.Stop()));
					_activator.Start();
				}

				// value - 1/21 is the map value before the click, so prev stays disabled only if
				// the map started below zero; otherwise a forward step re-enables it.
				if (value - 0.0476190485f < 0.0f)
				{
					prev_step.StateMachine.SwitchToState("dis");
				}
				else
				{
					prev_step.StateMachine.SwitchToState("up");
				}
			};
			// Scrolls the map back one step of 1/21 but never below the player's current quest
			// step, questStep / 21.
			prev_step.Clicked += () =>
			{
				_activator.End();
				ISpinResponse response = this._gameStateMachine.CurrentResponse;
				if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup") && !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
					return;

				SpecialSymbolGroup group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
				if (group == null)
					group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");

				int questStep = group.CollectCount.GetValueOrDefault();
				float value = (float)progress_map.Numeric.Value - 0.0476190485f;

				// The 0.001 tolerance absorbs float error. Example: questStep 3, map at 5/21 gives
				// 4/21, which is 1/21 above the floor, so it eases there. A further click gives
				// 3/21, which is within tolerance, so prev is disabled and the bar eases to
				// exactly 3/21.
				if (value - questStep / 21f <= 0.001)
				{
					prev_step.StateMachine.SwitchToState("dis");

					InterpolateIntervalAction<float> interpolateIntervalAction = new InterpolateIntervalAction<float>()
					{
						Duration = 300,
						StartValue = (float)(double)progress_map.Numeric.Value,
						EndValue = questStep / 21f,
						InterpolateFunction = (value1, value2, amount) =>
						{
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};

					interpolateIntervalAction.ValueChange += v => this.progress_map.Numeric.Value = v;

					_activator.Action = new SequenceAction(interpolateIntervalAction, new FuncIntervalAction(() => _activator.Stop()));
					_activator.Start();
				}
				else
				{
					InterpolateIntervalAction<float> interpolateIntervalAction2 = new InterpolateIntervalAction<float>()
					{
						Duration = 300,
						StartValue = (float)(double)progress_map.Numeric.Value,
						EndValue = value,
						InterpolateFunction = (value1, value2, amount) =>
						{
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};

					interpolateIntervalAction2.ValueChange += v => this.progress_map.Numeric.Value = v;

					_activator.Action = new SequenceAction(interpolateIntervalAction2, new FuncIntervalAction(() => _activator.Stop()));
					_activator.Start();
				}

				// After stepping back the map is at most its old value, so next is re-enabled
				// whenever the result plus one step stays at or below 1.
				if (value + 0.0476190485f <= 1.0)
				{
					next_step.StateMachine.SwitchToState("up");
				}
			};

			// Stop.Entered builds a fresh UpdateQuestInfo sequence from the response and replaces
			// any collect sequence still running.
			_collectActivator = new ActionActivator(_gameNode.FramePulse);
			_gameStateMachine.Stop.Entered += () =>
			{
				_collectActivator.End();
				AbstractAction action = UpdateQuestInfo();

				_collectActivator.Action = action;
				_collectActivator.Start();
			};
			// CompleteQuest is prepended to Stop's existing enter action, so a finished quest's
			// flights and prize fill play before whatever Stop already did.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(CompleteQuest), _gameStateMachine.Stop.EnterAction);

			// Snaps the panel to the response's QuestInfoGroup with no animation, for example when
			// the game starts mid-quest; without that group the panel is left untouched.
			_gameStateMachine.Init.Entering += () =>
			{
				ISpinResponse response = this._gameStateMachine.CurrentResponse;
				if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup"))
					return;

				SpecialSymbolGroup group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");

				// The QuestInfoGroup fields are read as: Positions[0] picks the win_N state,
				// CollectCount the map step, PreviousSymbolId the current progress and
				// TotalJackPotWin the total.
				int win = group.Positions[0].GetValueOrDefault();
				int questStep = group.CollectCount.GetValueOrDefault();
				int currentProgress = group.PreviousSymbolId.GetValueOrDefault();
				double totalProgress = group.TotalJackPotWin.GetValueOrDefault();

				_quest_panel.StateMachine.SwitchToState("default");

				// int divided by double gives a double ratio; example 12 of 30 gives 0.4. A total
				// of 0 yields an infinite or NaN value.
				progress_panel.Numeric.Value = (float)(currentProgress / totalProgress);
				progress_map.Numeric.Value = questStep / 21f;

				wins.StateMachine.SwitchToState($"win_{win}");

				// The map was just set to questStep / 21, so this difference is zero and prev is
				// always disabled here; next is disabled only at or beyond 2/3.
				float value = (float)progress_map.Numeric.Value;
				if (value - questStep / 21f <= 0.001)
				{
					prev_step.StateMachine.SwitchToState("dis");
				}
				if (value >= 0.666666687f)
				{
					next_step.StateMachine.SwitchToState("dis");
				}
			};
		}

		/// <summary>
		/// Builds the collect sequence for a spin that is still mid-quest: optional collect flights
		/// and a win animation, then the progress bar and map easing to their new values, then a
		/// final snap to exact values.
		/// </summary>
		private AbstractAction UpdateQuestInfo()
		{
			ISpinResponse response = this._gameStateMachine.CurrentResponse;
			// Returns an empty action when quest data is missing, and also when NextQuestInfoGroup
			// is present, because that case is handled by CompleteQuest.
			if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup") || response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
				return new EmptyIntervalAction(0);

			List<AbstractAction> actions = new List<AbstractAction>();

			SpecialSymbolGroup group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
			int currentProgress = group.PreviousSymbolId.GetValueOrDefault();
			double totalProgress = group.TotalJackPotWin.GetValueOrDefault();
			int questStep = group.CollectCount.GetValueOrDefault();

			// Without a CollectPositions group the flights and the anim_win state are both
			// skipped, but the bar and map still animate.
			SpecialSymbolGroup groupC = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "CollectPositions");
			int win = group.Positions[0].GetValueOrDefault();
			if (groupC != null)
			{
				// A SubType of "Watermark" sends the flights to a different holder on the panel.
				Node coll_pos = groupC.SubType == "Watermark" ? _quest_panel.FindById("collect_watermark_holder") : _quest_panel.FindById("collect_holder");
				List<AbstractAction> list2 = new List<AbstractAction>();
				{
					// The leading zero-length action keeps the ParallelAction non-empty even when
					// there are no positions.
					list2.Add(new EmptyIntervalAction(0));

					// Flights are skipped when any LibertyPrizeSeq group exists and the free spins
					// event is not "started"; the loop condition then creates no scene nodes at
					// all.
					bool skipFlights = response.SpecialSymbolGroups.Any(g => g.Type == "LibertyPrizeSeq" && response.FreeSpinsInfo.Event != "started");
					for (int j = 0; !skipFlights && j < groupC.Positions.Count; ++j)
					{
						List<AbstractAction> action_list1 = new List<AbstractAction>();

						// Positions are row-major cell indexes. Example: with 5 reels, index 7
						// gives column 7 % 5 = 2 and row 7 / 5 = 1.
						int column = (int)(groupC.Positions[j] % _reelEngine.ReelConfig.ReelCount);
						int row = (int)(groupC.Positions[j] / _reelEngine.ReelConfig.ReelCount);
						var entities = _reelEngine.GetStopedEntities(column, row, true);

						var Model = (_container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider).SlotNode;

						var _sceneManager =
							_container
								.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>()
							;

						// Each flight gets its own loaded feature scene, drawn above everything
						// via int.MaxValue. It is attached to the game node while the sequence is
						// being built, so it sits at its start position before its flight begins.
						var _scene = _sceneManager.LoadNodeFromContentManagerByAspect(_sceneManager.GetSlotContentManager(), "feature.scene");
						_scene.DrawOrder = int.MaxValue;
						_container.GetService<ISlotGame>().GameNode.AddChild(_scene);

						var duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") - 500;
						duration = duration > 0 ? duration : 350;

						action_list1.Add(new FuncIntervalAction(delegate
						{
							_scene.StateMachine.SwitchToState($"anim_{groupC.SubType}");
							_reelsSoundModel.GetSoundInstance("collect").Stop();
							_reelsSoundModel.GetSoundInstance("collect").Play();
						}));

						var iconOffset = _reelEngine.InternalConfig.ReelsOffset[column];

						var iconToCarouselOffset = _reelEngine.GetStopedEntities(column, row, true).FirstOrDefault();

						// Start point is the centre of the cell in reel space, using the column's
						// reel offset, then shifted by the animated icons holder's position.
						var startPosition =
							new Vector2D(
								_reelEngine.ReelConfig.SymbolSize.X * column + iconOffset.X,
								_reelEngine.ReelConfig.SymbolSize.Y * row + iconOffset.Y
							) +
							new Vector2D(
								_reelEngine.ReelConfig.SymbolSize.X / 2f,
								_reelEngine.ReelConfig.SymbolSize.Y / 2f
							) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

						// Converts to game space by applying the first slot child's scale and then
						// adding that child's position; scale is applied to the whole reel-space
						// point.
						startPosition =
							new Vector2D(
								startPosition.X * Model.Children[0].TransformModel.Scale.X,
								startPosition.Y * Model.Children[0].TransformModel.Scale.Y
							) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

						_scene.TransformModel.Position = startPosition;

						var wPos = coll_pos.GetWorldPosition();

						InterpolateIntervalAction<Vector2D> flyAction = new InterpolateIntervalAction<Vector2D>();
						// Each flight lasts 500 ms and moves linearly to the holder's world
						// position, which is read now, when the sequence is built.
						flyAction.Duration = (1000 / 2);
						flyAction.StartValue = startPosition;
						flyAction.EndValue = new Vector2D(wPos.X, wPos.Y);
						flyAction.InterpolateFunction = Vector2D.LinearInterpolation;
						flyAction.ValueChange += pos =>
						{
							_scene.TransformModel.Position = pos;
						};

						action_list1.Add(flyAction);

						// After landing, the scene is reset, detached with disposal and dropped,
						// so each flight owns and releases exactly one node.
						action_list1.Add(new FuncIntervalAction(delegate
						{
							_scene.StateMachine.SwitchToState("default");
							_scene.Parent.RemoveChild(_scene, ComponentRemoveMode.Dispose);
							_scene.Dispose();
							_scene = null;
						}));

						list2.Add(new SequenceAction(action_list1));
					}

					// All flights run together as one parallel step before the win animation.
					if (!skipFlights)
						actions.Add(new ParallelAction(list2));

					actions.Add(new FuncIntervalAction(delegate
					{
						wins.StateMachine.SwitchToState($"anim_win_{win}");
					}));
				}
			}

			// The bar eases from its shown value to the new ratio over 350 ms, after the flights.
			InterpolateIntervalAction<float> action = new InterpolateIntervalAction<float>();
			action.Duration = 350;
			action.StartValue = (float)(double)progress_panel.Numeric.Value;
			action.EndValue = (float)(currentProgress / totalProgress);
			action.InterpolateFunction = MathHelper.LinearInterpolation;

			action.ValueChange += v =>
			{
				progress_panel.Numeric.Value = v;
			};
			actions.Add(action);

			InterpolateIntervalAction<float> action1 = new InterpolateIntervalAction<float>();
			action1.Duration = (1000 / 2);
			action1.StartValue = (float)(double)progress_map.Numeric.Value;
			action1.EndValue = questStep / 21f;
			action1.InterpolateFunction = MathHelper.LinearInterpolation;

			// Recomputes both button states on every frame of the map move, so they match the
			// map's position when it stops.
			action1.ValueChange += v =>
			{
				progress_map.Numeric.Value = v;
				var value = (float)progress_map.Numeric.Value;
				if (value - questStep / 21f <= 0.001)
				{
					prev_step.StateMachine.SwitchToState("dis");
				}
				else
				{
					prev_step.StateMachine.SwitchToState("up");
				}

				if (value >= 0.666666687f)
				{
					next_step.StateMachine.SwitchToState("dis");
				}
				else
				{
					next_step.StateMachine.SwitchToState("up");
				}
			};
			actions.Add(action1);

			// The final snap sets the exact ratio and switches from anim_win_N to the static win_N
			// state.
			actions.Add(new FuncIntervalAction(delegate
			{
				progress_panel.Numeric.Value = (float)(currentProgress / totalProgress);

				wins.StateMachine.SwitchToState($"win_{win}");
			}));

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Plays when the response carries NextQuestInfoGroup: collect flights, the prize item
		/// animation, then the bar filling to full. Its sequence runs before Stop's original enter
		/// action.
		/// </summary>
		private AbstractAction CompleteQuest()
		{
			ISpinResponse response = this._gameStateMachine.CurrentResponse;
			if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
				return new EmptyIntervalAction(0);

			List<AbstractAction> actions = new List<AbstractAction>();

			// QuestInfoGroup supplies pwin, the prize index used for win_item_{pwin} and
			// anim_win_{pwin}; NextQuestInfoGroup supplies the other fields.
			SpecialSymbolGroup next_group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
			SpecialSymbolGroup group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");

			int reel = group.Positions[0].GetValueOrDefault();
			int pwin = next_group.Positions[0].GetValueOrDefault();
			int questStage = group.CollectCount.GetValueOrDefault();
			int questStep = group.PreviousSymbolId.GetValueOrDefault();
			double progress = group.TotalJackPotWin.GetValueOrDefault();
			double totalProgress = next_group.TotalJackPotWin.GetValueOrDefault();

			reel = questStage > 0 ? reel : pwin;

			SpecialSymbolGroup groupC = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "CollectPositions");
			{
				// Same flight construction as UpdateQuestInfo, without a skip condition;
				// CollectPositions is read directly here.
				Node coll_pos = groupC.SubType == "Watermark" ? _quest_panel.FindById("collect_watermark_holder") : _quest_panel.FindById("collect_holder");
				List<AbstractAction> list2 = new List<AbstractAction>();
				{
					list2.Add(new EmptyIntervalAction(0));

					for (int j = 0; j < groupC.Positions.Count; ++j)
					{
						List<AbstractAction> action_list1 = new List<AbstractAction>();

						int column = (int)(groupC.Positions[j] % _reelEngine.ReelConfig.ReelCount);
						int row = (int)(groupC.Positions[j] / _reelEngine.ReelConfig.ReelCount);
						var entities = _reelEngine.GetStopedEntities(column, row, true);

						var Model = (_container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider).SlotNode;

						var _sceneManager =
							_container
								.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>()
							;

						var _scene = _sceneManager.LoadNodeFromContentManagerByAspect(_sceneManager.GetSlotContentManager(), "feature.scene");
						_scene.DrawOrder = int.MaxValue;
						_container.GetService<ISlotGame>().GameNode.AddChild(_scene);

						var duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") - 500;
						duration = duration > 0 ? duration : 350;

						action_list1.Add(new FuncIntervalAction(delegate
						{
							_scene.StateMachine.SwitchToState($"anim_{groupC.SubType}");
							_reelsSoundModel.GetSoundInstance("collect").Stop();
							_reelsSoundModel.GetSoundInstance("collect").Play();
						}));

						var iconOffset = _reelEngine.InternalConfig.ReelsOffset[column];

						var iconToCarouselOffset = _reelEngine.GetStopedEntities(column, row, true).FirstOrDefault();

						var startPosition =
							new Vector2D(
								_reelEngine.ReelConfig.SymbolSize.X * column + iconOffset.X,
								_reelEngine.ReelConfig.SymbolSize.Y * row + iconOffset.Y
							) +
							new Vector2D(
								_reelEngine.ReelConfig.SymbolSize.X / 2f,
								_reelEngine.ReelConfig.SymbolSize.Y / 2f
							) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

						startPosition =
							new Vector2D(
								startPosition.X * Model.Children[0].TransformModel.Scale.X,
								startPosition.Y * Model.Children[0].TransformModel.Scale.Y
							) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

						_scene.TransformModel.Position = startPosition;

						var wPos = coll_pos.GetWorldPosition();

						InterpolateIntervalAction<Vector2D> action1 = new InterpolateIntervalAction<Vector2D>();
						action1.Duration = (1000 / 2);
						action1.StartValue = startPosition;
						action1.EndValue = new Vector2D(wPos.X, wPos.Y);
						action1.InterpolateFunction = Vector2D.LinearInterpolation;
						action1.ValueChange += pos =>
						{
							_scene.TransformModel.Position = pos;
						};

						action_list1.Add(action1);

						action_list1.Add(new FuncIntervalAction(delegate
						{
							_scene.StateMachine.SwitchToState("default");
							_scene.Parent.RemoveChild(_scene, ComponentRemoveMode.Dispose);
							_scene.Dispose();
							_scene = null;
						}));

						list2.Add(new SequenceAction(action_list1));
					}
					actions.Add(new ParallelAction(list2));
				}
			}

			// The prize node is looked up now, while the sequence is built, and switched to
			// item_win together with the matching anim_win state.
			Node item_prize = _gameNode.FindById($"win_item_{pwin}");

			actions.Add(new FuncIntervalAction(delegate
			{
				item_prize.StateMachine.SwitchToState($"item_win");
				wins.StateMachine.SwitchToState($"anim_win_{pwin}");
			}));

			// A 300 ms pause, then the bar fills to 1 over 500 ms, then a 1000 ms hold before
			// Stop's original enter action continues.
			actions.Add(new EmptyIntervalAction(300));

			InterpolateIntervalAction<float> action = new InterpolateIntervalAction<float>();
			action.Duration = 500;
			action.StartValue = (float)(double)progress_panel.Numeric.Value;
			action.EndValue = 1f;
			action.InterpolateFunction = MathHelper.LinearInterpolation;

			action.ValueChange += v =>
			{
				progress_panel.Numeric.Value = v;
			};
			actions.Add(action);

			actions.Add(new EmptyIntervalAction(1000));

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Runs on FreeSpins entry for a response with NextQuestInfoGroup. When its CollectCount is
		/// positive, it moves the map to the new quest step and drains the bar from full to the new
		/// ratio. Otherwise it returns just a zero-length action.
		/// </summary>
		private AbstractAction MoveProgress()
		{
			ISpinResponse response = this._gameStateMachine.CurrentResponse;
			if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
				return new EmptyIntervalAction(0);

			List<AbstractAction> actions = new List<AbstractAction>();
			actions.Add(new EmptyIntervalAction(0));

			SpecialSymbolGroup group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");
			int win = group.Positions[0].GetValueOrDefault();
			int currentProgress = group.PreviousSymbolId.GetValueOrDefault();
			double totalProgress = group.TotalJackPotWin.GetValueOrDefault();
			int questStep = group.CollectCount.GetValueOrDefault();

			// A questStep of 0 leaves the map and bar where CompleteQuest left them.
			if (questStep > 0)
			{
				// The map eases linearly over 500 ms to questStep / 21, updating both buttons each
				// frame as in UpdateQuestInfo.
				InterpolateIntervalAction<float> action1 = new InterpolateIntervalAction<float>();
				action1.Duration = (1000 / 2);
				action1.StartValue = (float)(double)progress_map.Numeric.Value;
				action1.EndValue = questStep / 21f;
				action1.InterpolateFunction = MathHelper.LinearInterpolation;

				action1.ValueChange += v =>
				{
					progress_map.Numeric.Value = v;
					var value = (float)progress_map.Numeric.Value;
					if (value - questStep / 21f <= 0.001)
					{
						prev_step.StateMachine.SwitchToState("dis");
					}
					else
					{
						prev_step.StateMachine.SwitchToState("up");
					}

					if (value >= 0.666666687f)
					{
						next_step.StateMachine.SwitchToState("dis");
					}
					else
					{
						next_step.StateMachine.SwitchToState("up");
					}
				};
				actions.Add(action1);

				// The bar starts at 1, the value CompleteQuest filled it to, and eases down to
				// current / total over 500 ms. The win state and a 500 ms pause follow.
				InterpolateIntervalAction<float> action = new InterpolateIntervalAction<float>();
				action.Duration = 500;
				action.StartValue = 1f;
				action.EndValue = (float)(currentProgress / totalProgress);
				action.InterpolateFunction = MathHelper.LinearInterpolation;

				action.ValueChange += v =>
				{
					progress_panel.Numeric.Value = v;
				};
				actions.Add(action);

				actions.Add(new FuncIntervalAction(delegate
				{
					wins.StateMachine.SwitchToState($"win_{win}");
				}));

				actions.Add(new EmptyIntervalAction(500));
			}

			return new SequenceAction(actions);
		}
	}

}
