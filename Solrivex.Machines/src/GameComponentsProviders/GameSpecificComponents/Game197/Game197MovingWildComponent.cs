/*
 * Builds the timed action sequences for a slot game's free-spin intro, its reel nudges and the
 * icon scenes that travel over the reels. Five icon scenes are loaded once and then cycle between
 * a free pool and a dictionary keyed by reel. CreateMoveReel takes scenes from the pool and places
 * them, MoveReel plays their "move" state, and RemoveMoveScenes swaps in frozen icons and returns
 * every scene to the pool, so calls should come in that order. All three do nothing while the bet
 * component reports a changed bet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
	public class Game197MovingWildComponent: FlyActionHelper
	{
		private Game197SpecialChangeBetComponent _betComponent;
		/// <summary>
		/// Resolved from the container on first read and cached, so later reads reuse the same
		/// instance.
		/// </summary>
		private Game197SpecialChangeBetComponent BetComponent
		{
			get
			{
				if (_betComponent == null)
				{
					_betComponent = _container.GetService<Game197SpecialChangeBetComponent>();
				}
				return _betComponent;
			}
		}

		private ServiceContainer _container;
		private Node _gameNode;
		private Node _extra_stm;
		protected SlotSession _slotSession;

		/// <summary>
		/// Free icon scenes; the constructor fills it with five, and RemoveMoveScenes refills it
		/// from _movingUsing.
		/// </summary>
		private List<Node> _movingPool = new List<Node>();
		/// <summary>
		/// Scenes in use, keyed by reel index; Dictionary.Add throws on a repeated key, so each
		/// reel may hold one scene at a time.
		/// </summary>
		private Dictionary<int, Node> _movingUsing = new Dictionary<int, Node>();

		private readonly MultiSceneReelsEngineV2 _reelsEngine;
		private readonly IReelSoundModel _reelsSoundModel;
		protected readonly IIconsSoundModel _iconSoundModel;
		private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		protected readonly BaseSlotSoundController _slotSoundController;

		private PositionInterpolateSystemWithCache _positionInterpolateSystem;

		private readonly IFadeReelsProvider _fadeReelsProvider;

		/// <summary>
		/// Grid positions run row by row over five columns and three rows (0 to 14), so these are
		/// the first and last cells of each row.
		/// </summary>
		private List<Int32> _prizePositions = new List<Int32>()
		{
			0, 4, 5, 9, 10, 14
		};

		/// <summary>
		/// Top-row cells of the three middle columns; ShowExtraAnimation adds k * 5 to reach the
		/// rows below, e.g. 2, 7 and 12 for position 2.
		/// </summary>
		private List<Int32> _multPositions = new List<Int32>()
		{
			1, 2, 3
		};

		/// <summary>
		/// Multiplied by the current bet before display, so a bet of 100 and a pick of 1.5 show a
		/// prize of 150.
		/// </summary>
		private List<Double> _prizeValues = new List<Double>()
		{
			0.5, 1.0, 1.5, 2.0, 3.0, 5.0, 10.0
		};

		private List<Double> _multValues = new List<Double>()
		{
			2.0, 3.0, 5.0, 8.0, 10.0, 100.0
		};

		/// <summary>
		/// Base icon id per free-spin name; row k of a middle column gets base + k, so "FG01" gives
		/// 1700, 1701 and 1702. A name missing from this table makes the lookup in
		/// ShowExtraAnimation throw.
		/// </summary>
		private Dictionary<string, int> _multIds = new Dictionary<string, int>()
		{
			{ "FG0", 1400 },
			{ "FG1", 1500 },
			{ "FG2", 1600 },
			{ "FG01", 1700 },
			{ "FG02", 1800 },
			{ "FG12", 1900 },
			{ "FG012", 2000 },
		};

		private Random _rnd;

		/// <summary>
		/// Resolves the engine, sound, session, icon and fade services and finds the "extra_stm"
		/// node. It preloads five hidden icon scenes with draw order 10000 into the pool, registers
		/// a position interpolation system at update order 501, and sets a curved interpolation for
		/// flying icons.
		/// </summary>
		public Game197MovingWildComponent(ServiceContainer container): base(container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_slotSoundController = container.GetService<BaseSlotSoundController>();
			_gameNode = container.GetService<ISlotGame>().GameNode;
			_extra_stm = _gameNode.FindById("extra_stm");
			_slotSession = container.GetService<SlotSession>();
			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_fadeReelsProvider = container.GetService<IFadeReelsProvider>();

			for (int i = 0; i < 5; i++)
			{
				Node node = _contentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManagerProvider.GetSlotContentManager(), "moving_icon.scene");

				node.Initialize();
				node.DrawOrder = 10000;
				node.Visible = false;

				_movingPool.Add(node);
			}

			_positionInterpolateSystem = new PositionInterpolateSystemWithCache(
				_reelsEngine.EntityEngine,
				_reelsEngine.InternalConfig,
				_reelsEngine.EntityCacheHolder
			)
			{
				UpdateOrder = 501
			};

			_positionInterpolateSystem.Register();

			_rnd = new Random();

			// When start and end share a Y, the extra Hermite vectors carry only Y values pushed
			// four symbol heights past each end; otherwise they carry only X values. A straight
			// move therefore bends across the other axis.
			InterpolationFunction = (start, end, value) =>
			{
				var offStartX = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
				var offEndX = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4;

				var offStartY = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 4;
				var offEndY = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 4;

				if (start.Y == end.Y)
				{
					return Vector2D.HermiteInterpolation(new Vector2D(0, offStartY), start, end, new Vector2D(0, offEndY), value);
				}
				else
				{
					return Vector2D.HermiteInterpolation(new Vector2D(offStartX, 0), start, end, new Vector2D(offEndX, 0), value);
				}
			};
		}

		/// <summary>
		/// Runs only on the response where free spins report the "started" event; every other
		/// response gets a zero-length action.
		/// </summary>
		public AbstractAction ShowExtraAnimation()
		{
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				return new EmptyIntervalAction(0);
			}

			List<AbstractAction> animationActions = new List<AbstractAction>();

			animationActions.Add(new FuncIntervalAction(() =>
			{
				_fadeReelsProvider.EnableFade(false);
			}));

			animationActions.Add(new EmptyIntervalAction(300));

			// Values are drawn and written to the extra_stm labels now, while the sequence is
			// being built, not when it plays; the closures below reuse the same dictionary.
			Dictionary<Int32, Double> values = new Dictionary<Int32, Double>();

			for (int i = 0; i < 15; i++)
			{
				if (_prizePositions.Contains(i))
				{
					double val = _prizeValues[_rnd.Next(_prizeValues.Count)] * _slotSession.CurrentBet.Bet;

					values.Add(i, val);

					// A position in both lists would make values.Add throw on the duplicate key;
					// the two lists share no index.
					_extra_stm.FindById<BitmapTextNode>(String.Format("icon_txt_{0}", i)).Text = NumberFormatter.FormatLongCoins1K(val);
				}

				if (_multPositions.Contains(i))
				{
					double val = _multValues[_rnd.Next(_multValues.Count)];

					values.Add(i, val);

					_extra_stm.FindById<BitmapTextNode>(String.Format("icon_txt_{0}", i)).Text = val.ToString();
				}
			}

			animationActions.Add(new FuncIntervalAction(() =>
			{
				_extra_stm.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
			}));

			// The wait length is read from the state machine at build time, so the state must
			// exist under the free-spin name before the sequence starts.
			animationActions.Add(new EmptyIntervalAction(_extra_stm.StateMachine.GetStateDuration(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)));

			animationActions.Add(new FuncIntervalAction(() =>
			{
				// Names that contain "1" turn every prize cell into icon 13 and write its drawn
				// value onto the icon.
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("1"))
				{
					for (int i = 0; i < _prizePositions.Count; i++)
					{
						var prizeEntity = _reelsEngine.GetReelStopedEntities(_prizePositions[i]).First();

						Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, prizeEntity, 13);

						Game141HelperComponent.AddIconToEntity(_reelsEngine.EntityEngine, _iconResourceProvider, prizeEntity);

						Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), prizeEntity, values[_prizePositions[i]], _prizePositions[i],
							null, "icon_txt" + "");
						Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), prizeEntity,
							NumberFormatter.FormatLongCoins1K(values[_prizePositions[i]]), null, "icon_txt" + "");
					}
				}

				// Every free-spin name rebuilds the middle columns from the id table, one id per
				// row. Only names that contain "2" also put the multiplier text on each top-row
				// cell.
				for (int i = 0; i < _multPositions.Count; i++)
				{
					var id = _multIds[_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name];

					for (int k = 0; k < 3; k++)
					{
						var multEntity = _reelsEngine.GetReelStopedEntities(_multPositions[i] + k * 5).First();

						Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, multEntity, id + k);

						Game141HelperComponent.AddIconToEntity(_reelsEngine.EntityEngine, _iconResourceProvider, multEntity);
					}

					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("2"))
					{
						var multEntity = _reelsEngine.GetReelStopedEntities(_multPositions[i]).First();

						Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), multEntity,
							NumberFormatter.FormatLongCoins1K(values[_multPositions[i]]), null, "icon_txt" + "");
					}
				}
			}));

			animationActions.Add(new EmptyIntervalAction(50));

			animationActions.Add(new FuncIntervalAction(() =>
			{
				_extra_stm.StateMachine.SwitchToState("extra_default");
			}));

			return new SequenceAction(animationActions);
		}

		/// <summary>
		/// Returns one sequence per nudge and runs them in parallel after turning off the reel
		/// fade.
		/// </summary>
		public AbstractAction NudgeReel(List<Game197NudgeInfo> infos)
		{
			if (infos == null || !infos.Any())
			{
				return new EmptyIntervalAction(0);
			}
			
			List<AbstractAction> nudgeActions = new List<AbstractAction>();

			nudgeActions.Add(new FuncIntervalAction(() =>
			{
				_fadeReelsProvider.EnableFade(false);
			}));

			List<AbstractAction> sequenceActions = new List<AbstractAction>();

			foreach (var info in infos)
			{
				var inf = info;
				List<AbstractAction> actions = new List<AbstractAction>();

				// The offset is in pixels: direction (the code uses 1 or -1) times distance times
				// symbol height, e.g. -1 * 2 * 150 = -300.
				var destPosition = new Vector2D(0.0f, info.Direction * info.Distance * _reelsEngine.ReelConfig.SymbolSize.Y);

				// The nudged reel's tape is set to ids 1400 to 1402 before it moves.
				actions.Add(new FuncIntervalAction(() => _reelsEngine.IconsEnumerator.SetWinTapes(inf.Reel, new List<int>() { 1400, 1401, 1402 })));

				actions.Add(new FuncIntervalAction(() => _reelsEngine.MoveReel(inf.Reel, destPosition, 20)));

				// Waits until the shared interpolation system is idle, so each nudge continues
				// only after all reel movement has stopped.
				actions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

				actions.Add(new FuncIntervalAction(() =>
				{
					// Index of the first incoming cached row: for direction -1 it is the distance,
					// otherwise 2 minus the distance. For direction 1 and distance 1 the value is
					// 1, and the loop below writes rows 2, 1, 0 from cache rows 1, 0, -1.
					var distance = inf.Direction == -1 ? inf.Distance : 2 - inf.Distance;
					var truePosition = _reelsEngine.IconAnimationHelper.GetTruePosition(inf.Reel, distance);

					Entity entity = _reelsEngine.IconAnimationHelper.GetEntities(truePosition).FirstOrDefault();

					for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
					{
						if (inf.Direction == 1)
						{
							var newEntity = _reelsEngine.EntityCacheHolder.GetAnimationEntities(inf.Reel, distance - i).FirstOrDefault();

							_reelsEngine.EntityCacheHolder.ReplaceEntity(inf.Reel, 2 - i, newEntity);
						}

						if (inf.Direction == -1)
						{
							var newEntity = _reelsEngine.EntityCacheHolder.GetAnimationEntities(inf.Reel, distance + i).FirstOrDefault();

							_reelsEngine.EntityCacheHolder.ReplaceEntity(inf.Reel, i, newEntity);
						}
					}
				}));

				sequenceActions.Add(new SequenceAction(actions));
			}

			nudgeActions.Add(new ParallelAction(sequenceActions));

			return new SequenceAction(nudgeActions);
		}

		/// <summary>
		/// Nothing happens for an empty list or after a bet change. Otherwise the top icons of the
		/// listed reels switch to "default_collect", the code waits 330, and then a travelling
		/// scene is set up over each reel.
		/// </summary>
		public AbstractAction CreateMoveReel(List<Game197MovingInfo> infos)
		{
			if (infos == null || !infos.Any() || BetComponent.IsBetChanged)
			{
				return new EmptyIntervalAction(0);
			}

			List<AbstractAction> moveActions = new List<AbstractAction>();

			moveActions.Add(new FuncIntervalAction(() =>
			{
				foreach (var info in infos)
				{
					// Row 0 of each listed reel is the icon the travelling scene replaces.
					Entity entity = _reelsEngine.GetReelStopedEntities(info.Reel, 0).FirstOrDefault();

					_reelsEngine.SwitchIconToState(entity, "default_collect");
				}
			}));

			moveActions.Add(new EmptyIntervalAction(330));

			foreach (var item in infos)
			{
				var info = item;
				moveActions.Add(new FuncIntervalAction(() =>
				{
					Entity entity = _reelsEngine.GetReelStopedEntities(info.Reel, 0).FirstOrDefault();

					// Each info takes one scene from the pool of five, and the scene is keyed by
					// its reel so MoveReel and RemoveMoveScenes can find it.
					Node node = _movingPool.FirstOrDefault();

					_movingPool.Remove(node);

					_movingUsing.Add(info.Reel, node);

					_gameNode.FindById("icons_holder").AddChild(node);

					// X is the column index times symbol width plus that reel's offset; Y keeps
					// the scene's current value.
					node.TransformModel.Position = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * info.Reel + _reelsEngine.ReelConfig.ReelsOffset[info.Reel].X, node.TransformModel.Position.Y);

					node.Visible = true;

					if (entity.HasComponent<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")))
					{
						var inNode = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));

						if (inNode != null && inNode.FindById("icon_txt") != null)
						{
							// Copies the label of the reel icon, when it has one, so the
							// travelling scene shows the same value.
							node.FindById<BitmapTextNode>("icon_txt").Text = inNode.FindById<BitmapTextNode>("icon_txt").Text;
						}
					}

					node.FindById("icons").StateMachine.SwitchToState(String.Format("icon_{0}", info.SymbolId));

					node.StateMachine.SwitchToState("static");
				}));
			}

			return new SequenceAction(moveActions);
		}

		

		/// <summary>
		/// Plays "move" on every scene in use at once, each followed by a wait of that state's
		/// length.
		/// </summary>
		public AbstractAction MoveReel()
		{
			if (!_movingUsing.Any() || BetComponent.IsBetChanged)
			{
				return new EmptyIntervalAction(0);
			}

			List<AbstractAction> moveActions = new List<AbstractAction>();

			List<AbstractAction> parActions = new List<AbstractAction>();

			foreach (var item in _movingUsing)
			{
				Node scene = item.Value;

				var reel = item.Key;

				List<AbstractAction> actions = new List<AbstractAction>();

				actions.Add(new FuncIntervalAction(() =>
				{
					scene.StateMachine.SwitchToState("move");
				}));

				actions.Add(new EmptyIntervalAction(scene.StateMachine.GetStateDuration("move")));

				// Only the scene on reel 0 is hidden once its move ends; the others stay visible
				// until RemoveMoveScenes.
				if (reel == 0)
				{
					actions.Add(new FuncIntervalAction(() =>
					{
						scene.Visible = false;
					}));
				}

				parActions.Add(new SequenceAction(actions));
			}

			moveActions.Add(new ParallelAction(parActions));

			return new SequenceAction(moveActions);
		}

		/// <summary>
		/// Returns every scene in use to the pool and first lays frozen icons on the reels the
		/// response marks. Both steps are skipped when no scene is in use or the bet has changed.
		/// </summary>
		public void RemoveMoveScenes()
		{
			if (!_movingUsing.Any() || BetComponent.IsBetChanged)
			{
				return;
			}

			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel"))
			{
				var frozenGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "FrozenActReel");
				var frozenNewGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "FrozenActReelNew");

				foreach (var group in frozenGroups)
				{
					foreach (var pos in group.Positions)
					{
						// Positions also listed in a "FrozenActReelNew" group are skipped; only
						// the other frozen positions get their whole reel replaced.
						if (frozenNewGroups == null || !frozenNewGroups.Any(g => g.Positions.Contains(pos)))
						{
							var reel = _reelsEngine.GetReelByPosition(pos.Value);

							for (int i = 0; i < 3; i++)
							{
								// Row i of a frozen reel gets the group symbol id times 100 plus
								// the row, so symbol 14 gives 1400, 1401 and 1402.
								var id = group.SymbolId.Value * 100 + i;
								var entity = _reelsEngine.GetReelStopedEntities(reel, i).FirstOrDefault();

								Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, id);

								Game141HelperComponent.AddIconToEntity(_reelsEngine.EntityEngine, _iconResourceProvider, entity);
							}
						}
					}
				}

			}

			foreach (var item in _movingUsing)
			{
				Node scene = item.Value;

				scene.Visible = false;

				_gameNode.FindById("icons_holder").RemoveChild(scene);

				// Resetting to "default" lets CreateMoveReel reuse the scene from a clean state.
				scene.StateMachine.SwitchToState("default");
			}

			_movingPool.AddRange(_movingUsing.Values);

			_movingUsing.Clear();
		}
	}
}
