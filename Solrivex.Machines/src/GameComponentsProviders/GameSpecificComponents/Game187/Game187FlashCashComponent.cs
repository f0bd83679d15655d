/*
 * Builds Pulse action sequences for this slot game's feature animations. These cover randomized
 * falling prize icons when free spins start, coins and multipliers flying from reel icons to the
 * HUD, progress icons flying to a pearl node, and symbols expanding behind a reel splash. The
 * constructor resolves services and scene nodes, then hooks reel events so one of seven jackpot
 * tier nodes lights up as prize icons (ids 11 to 17) appear. Entering Accelerate hides all tiers
 * and resets the counter. Each public method returns an action the caller must run, but some state
 * changes happen at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
	/// <summary>
	/// Members used here but not declared, such as _container, _contentManagerProvider, _slotNode,
	/// InterpolationFunction and the Collect helpers, come from FlyActionHelper. Each collect
	/// method replaces the shared InterpolationFunction, so the most recent call sets the flight
	/// curve for later flights.
	/// </summary>
	public class Game187FlashCashComponent : FlyActionHelper
	{
		private Node _gameNode;
		private readonly MultiSceneReelsEngineV2 _reelsEngine;
		private readonly IReelSoundModel _reelsSoundModel;
		protected readonly IIconsSoundModel _iconSoundModel;
		private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Solrivex.Machines.Slots.GameComponentsProviders.WinLines.IFadeReelsProvider _fadeReelsProvider;
		private readonly IFeatureWinHolder _featureWinHolder;
		
		private bool _isBetChanged = false;
		
		private BitmapTextNode _multText;
		private BitmapTextNode _multTextNew;
		private Node _multStm;
		private Node _holder_txt;
		private Node _jackpotAnim;
		private Node _fallingPrizes;
		
		private ITotalWinController _totalWinController;
		private Random _rnd = new Random();
		/// <summary>
		/// Highest clamped prize count already shown this spin. It is cleared on Accelerate so the
		/// next spin starts again from tier zero.
		/// </summary>
		private int _prevCounter = 0;

		/// <summary>
		/// Resolves the controller on first access and caches it. If the provider yields null, the
		/// lookup repeats on every access.
		/// </summary>
		private ITotalWinController TotalWinController
		{
			get
			{
				if (_totalWinController == null)
				{
					_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
				}

				return _totalWinController;
			}
		}
		
		/// <summary>
		/// Maps a free-spins type key to the icon ids the falling prize holders may show. For
		/// example, "FG02" picks 12 or 14 at random. A key that is not listed here throws
		/// KeyNotFoundException in ShowFallingPrizesAnimation.
		/// </summary>
		private Dictionary<string, List<int>> _iconIds = new Dictionary<string, List<int>>()
		{
			{"FG0", new List<int>() {12}},
			{"FG1", new List<int>() {13}},
			{"FG2", new List<int>() {14}},
			{"FG01", new List<int>() {12, 13}},
			{"FG02", new List<int>() {12, 14}},
			{"FG12", new List<int>() {13, 14}},
			{"FG012", new List<int>() {12, 13, 14}}
		};

		public Game187FlashCashComponent(Pulse.ServiceContainer container, IHierarchicContentManager featureContentManager) : base(container)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_fadeReelsProvider = container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.WinLines.IFadeReelsProvider>();
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_featureWinHolder = container.GetService<IFeatureWinHolder>();

			_gameNode = container.GetService<ISlotGame>().GameNode;
			_multText = _gameNode.FindById<BitmapTextNode>("multText");
			_multTextNew = _gameNode.FindById<BitmapTextNode>("multTextNew");
			_multStm = _gameNode.FindById("multStm");
			_holder_txt = _gameNode.FindById("holder_txt");
			_jackpotAnim = _gameNode.FindById("jackpotAnim");
			
			// The falling prizes scene comes from the feature content manager. It is attached
			// under anim_icons_holder, so it becomes part of the game node tree and the
			// "iconholder" lookups below resolve within it.
			_fallingPrizes = _contentManagerProvider.LoadNodeFromContentManagerByAspect(featureContentManager, "scene.scene");
			_gameNode.FindById("anim_icons_holder").AddChild(_fallingPrizes);

			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

			// Hermite curve whose first tangent X is always twice the horizontal distance, taken
			// as a non-negative value. The second tangent X is start.X plus half of end.X. For
			// example, start.X 100 and end.X 300 give tangents (400, 0) and (250, 0).
			InterpolationFunction = (start, end, value) =>
			{
				var controlX = (start.X > end.X ? (start.X - end.X) * 2 : (start.X - end.X) * -2);
				var controlY = (start.Y > end.Y ? (start.Y - end.Y) * 2 : (start.Y - end.Y) * -2);
				return Vector2D.HermiteInterpolation(new Vector2D(controlX, 0), start, end, new Vector2D(start.X + (end.X / 2), 0), value);
			};
			
			// Counts prize icons in the current response across reels 0 through the reported reel,
			// inclusive. At 6 or more it lights tier (count - 6) and hides the other six. For
			// example, 8 prizes light jackpotAnim_2. Counts above 12 clamp to 12, which is tier 6.
			// Below 6 nothing changes.
			_reelsEngine.EntityDirectionChanged += (reel, line) =>
			{
				var prizesTotalCount = 0;
				for (int i = 0; i <= reel; i++)
				{
					if (_gameStateMachine.CurrentResponse.ViewReels[i].Any(id => id > 10 && id < 18))
					{
						prizesTotalCount += _gameStateMachine.CurrentResponse.ViewReels[i].Count(id => id > 10 && id < 18);
					}
				}

				if (prizesTotalCount > 5)
				{
					prizesTotalCount = prizesTotalCount > 12 ? 12 : prizesTotalCount;

					// Stops the display from dropping back to a lower tier once a higher one has
					// been shown this spin.
					if (_prevCounter > prizesTotalCount) return;
					_prevCounter = prizesTotalCount;

					_jackpotAnim.FindById($"jackpotAnim_{prizesTotalCount - 6}").StateMachine.SwitchToState("anim");
					
					for (int i = 0; i < 7; i++)
					{
						if (i != prizesTotalCount - 6)
						{
							int animIndex = i > 6 ? 6 : i;
							_jackpotAnim.FindById($"jackpotAnim_{animIndex}").StateMachine.SwitchToState("hide");
						}
					}
				}
			};
			
			// Clears every tier and the counter when a spin begins accelerating, so the previous
			// spin's jackpot state does not carry over.
			_gameStateMachine.Accelerate.Entering += () =>
			{
				
				for (int i = 0; i < 7; i++)
				{
					_jackpotAnim.FindById($"jackpotAnim_{i}").StateMachine.SwitchToState("hide");
				}

				_prevCounter = 0;
			};
		}

		/// <summary>
		/// Same counting and tier selection as the EntityDirectionChanged handler attached in the
		/// constructor, including the clamp to 12 and the no-lower-tier rule based on _prevCounter.
		/// </summary>
		private void OnEntityDirectionChanged(int reel, int line)
		{
			var prizesTotalCount = 0;
			for (int i = 0; i <= reel; i++)
			{
				if (_gameStateMachine.CurrentResponse.ViewReels[i].Any(id => id > 10 && id < 18))
				{
					prizesTotalCount += _gameStateMachine.CurrentResponse.ViewReels[i].Count(id => id > 10 && id < 18);
				}
			}

			if (prizesTotalCount > 5)
			{
				prizesTotalCount = prizesTotalCount > 12 ? 12 : prizesTotalCount;

				if (_prevCounter > prizesTotalCount) return;
				_prevCounter = prizesTotalCount;

				_jackpotAnim.FindById($"jackpotAnim_{prizesTotalCount - 6}").StateMachine.SwitchToState("anim");
					
				for (int i = 0; i < 7; i++)
				{
					if (i != prizesTotalCount - 6)
					{
						int animIndex = i > 6 ? 6 : i;
						_jackpotAnim.FindById($"jackpotAnim_{animIndex}").StateMachine.SwitchToState("hide");
					}
				}
			}
		}
		
		/// <summary>
		/// Same reset as the Accelerate handler in the constructor: hides tiers 0 to 6 and sets
		/// _prevCounter to 0.
		/// </summary>
		private void OnAccelerateEntering()
		{
				
			for (int i = 0; i < 7; i++)
			{
				_jackpotAnim.FindById($"jackpotAnim_{i}").StateMachine.SwitchToState("hide");
			}

			_prevCounter = 0;
		}

		/// <summary>
		/// Produces a real animation only on the spin where free spins report Event "started". Any
		/// other case returns a zero-length action. The 16 holder icons are randomized and the
		/// fg_type_stm event is sent immediately at call time. Only the state switches run later,
		/// as anim, then a wait of the anim state's duration, then default.
		/// </summary>
		public AbstractAction ShowFallingPrizesAnimation(string fgName)
		{
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") return new EmptyIntervalAction(0);

			List<AbstractAction> actions = new List<AbstractAction>();

			for (int i = 0; i < 16; i++)
			{
				_fallingPrizes.FindById($"iconholder{i}").FindById("icons_stm").StateMachine.SwitchToState($"icon_{_iconIds[fgName][_rnd.Next(0, _iconIds[fgName].Count)]}");
			}

			_fallingPrizes.FindById("fg_type_stm").StateMachine.SendEvent(new ParamEvent<string>(fgName));
			
			actions.Add(new FuncIntervalAction(() =>
			{
				_fallingPrizes.StateMachine.SwitchToState("anim");
			}));
			
			actions.Add(new EmptyIntervalAction(_fallingPrizes.StateMachine.GetStateDuration("anim")));
			
			actions.Add(new FuncIntervalAction(() =>
			{
				_fallingPrizes.StateMachine.SwitchToState("default");
			}));

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Applies to free spins after the starting spin. FreeSpinsInfo.TotalWin.Value is read when
		/// the action runs, not when it is built.
		/// </summary>
		public AbstractAction UpdateTotalWinInFreeSpins()
		{
			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				return new FuncIntervalAction(() =>
				{
					TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, 600);
				});
			}

			return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// Each coin runs its own sequence inside one parallel action, delayed by 500 times its
		/// index (0, 500, 1000 and so on) so the flights are staggered. A wait of 600 follows the
		/// whole group. Null or empty input returns a zero-length action after the interpolation
		/// function has already been replaced.
		/// </summary>
		public AbstractAction CollectCoins(List<Game187CoinsCollectionInfo> collectionInfos, double winFromWinLines)
		{
			InterpolationFunction = (start, end, value) =>
			{
				var controlX = (start.X > end.X ? (start.X - end.X) * 2 : -((end.X - start.X) * 2));
				var controlY = (start.X > end.X ? -(start.X + (end.X / 2)) : (start.X + (end.X / 2)));
				return Vector2D.HermiteInterpolation(new Vector2D(controlX, 0), start, end, new Vector2D(controlY, 0), value);
			};
			
			if (collectionInfos == null || !collectionInfos.Any())
			{
				return new EmptyIntervalAction(0);
			}

			List<AbstractAction> actions = new List<AbstractAction>();

			var coefficient = 0;
			var currentTotalWin = _gameStateMachine.CurrentResponse.IsFreeSpins
				? _gameStateMachine.CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin()
				: 0;

			List<AbstractAction> actions1 = new List<AbstractAction>();
			
			foreach (var collectionInfo in collectionInfos)
			{
				List<AbstractAction> actions2 = new List<AbstractAction>();
				// FirstOrDefault yields null when no stopped entity is at the position. That null
				// is then passed to StartAnimation and StopAnimation.
				var entity = _reelsEngine.GetReelStopedEntities(collectionInfo.Position).FirstOrDefault();

				actions2.Add(new EmptyIntervalAction(500 * coefficient));
				coefficient++;
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					// Stopping before playing restarts the shared collect sound, so each staggered
					// coin retriggers it from the beginning.
					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsSoundModel.GetSoundInstance("collect").Play();
					_reelsEngine.StartAnimation(entity, "collect");

				}));

				
				// Item1 and Item2 of the helper's tuple are queued one after the other within this
				// coin's sequence.
				var tuple = CollectSceneOnIconToHudWithCustomOffset(collectionInfo.Position, collectionInfo.Win,
					GetIconCenterPossitionOffset(), true, false, "feature_collect.scene", "icon_txt", "anim");

				actions2.Add(tuple.Item1);
				actions2.Add(tuple.Item2);
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsEngine.StopAnimation(entity, "collect");
				}));
				
				currentTotalWin += collectionInfo.Win;
				// Runs at build time, once per coin, before any animation plays.
				_featureWinHolder.ReduceRemainingFeatureWin(collectionInfo.Win);
				
				// Computed while the action list is being built, after this coin's
				// ReduceRemainingFeatureWin call. Each closure therefore keeps its own value
				// rather than the value from the last coin.
				var curWin = _gameStateMachine.CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin() -
				             winFromWinLines;
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, curWin, 600);
				}));

				
				actions1.Add(new SequenceAction(actions2));
			}
			
			actions.Add(new ParallelAction(actions1));
			actions.Add(new EmptyIntervalAction(600));
			
			return new SequenceAction(actions);
		}

		/// <summary>
		/// All multiplier flights start together, with no stagger. Both multiplier texts are set to
		/// "1" at call time.
		/// </summary>
		public AbstractAction CollectMultipliers(List<Game187MultCollectionInfo> collectionInfos, double winFromWinLines)
		{
			InterpolationFunction = (start, end, value) =>
			{
				var controlX = (start.X > end.X ? (start.X - end.X) * 2 : -((end.X - start.X) * 2));
				var controlY = (start.X > end.X ? -(start.X + (end.X / 2)) : (start.X + (end.X / 2)));
				return Vector2D.HermiteInterpolation(new Vector2D(controlX, 0), start, end, new Vector2D(controlY, 0), value);
			};

			if (collectionInfos == null || !collectionInfos.Any())
			{
				return new EmptyIntervalAction(0);
			}
			
			_multText.Text = 1.ToString();
			_multTextNew.Text = 1.ToString();

			List<AbstractAction> actions = new List<AbstractAction>();

			var totalMult = 0d;

			List<AbstractAction> actions1 = new List<AbstractAction>();
			foreach (var collectionInfo in collectionInfos)
			{
				List<AbstractAction> actions2 = new List<AbstractAction>();
				var entity = _reelsEngine.GetReelStopedEntities(collectionInfo.Position).FirstOrDefault();

				actions2.Add(new FuncIntervalAction(() =>
				{
					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsSoundModel.GetSoundInstance("collect").Play();
					_reelsEngine.StartAnimation(entity, "collect");

				}));

				var tuple = CollectSceneOnIconToHudWithCustomOffset(collectionInfo.Position, collectionInfo.Value, GetIconCenterPossitionOffset(),
					true, false, "feature_mult.scene", "feature_mult", "anim");

				actions2.Add(tuple.Item1);
				actions2.Add(tuple.Item2);
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsEngine.StopAnimation(entity,"collect");
				}));
				
				totalMult += collectionInfo.Value;
				
				actions1.Add(new SequenceAction(actions2));
			}
			
			actions.Add(new ParallelAction(actions1));
			
			var usedMult = totalMult;

			// Called while building, so the saved win is reset before any multiplier flight has
			// played.
			_featureWinHolder.ResetSavedWin();
			
			// Runs after every flight has finished. It adds the response total minus the line
			// wins; for example, a total of 250 with 50 from lines passes 200.
			actions.Add(new FuncIntervalAction(() =>
			{
				TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, _gameStateMachine.CurrentResponse.TotalWin - winFromWinLines, 600);
			}));
			actions.Add(new EmptyIntervalAction(600));
			
			return new SequenceAction(actions);
		}

		/// <summary>
		/// Flies each listed position's icon to the Progress_pearl node's scene position. All
		/// flights run in parallel, with a 100 wait between the tuple's two actions. A null
		/// collectionInfo returns a zero-length action.
		/// </summary>
		public AbstractAction CollectProgress(Game187ProgressCollectionInfo collectionInfo)
		{
			InterpolationFunction = (start, end, value) =>
			{
				var controlX = (start.X > end.X ? (start.X - end.X) * 2 : -((end.X - start.X) * 2));
				var controlY = (start.X > end.X ? -(start.X + (end.X / 2)) : (start.X + (end.X / 2)));
				return Vector2D.HermiteInterpolation(new Vector2D(controlX, 0), start, end, new Vector2D(controlY, 0), value);
			};

			if (collectionInfo == null || !collectionInfo.Positions.Any())
			{
				return new EmptyIntervalAction(0);
			}

			List<AbstractAction> actions = new List<AbstractAction>();
			

			var coefficient = 0;
			List<AbstractAction> actions1 = new List<AbstractAction>();
			
			foreach (var collectionPosition in collectionInfo.Positions)
			{
				List<AbstractAction> actions2 = new List<AbstractAction>();
				var entity = _reelsEngine.GetReelStopedEntities(collectionPosition).FirstOrDefault();

				actions2.Add(new EmptyIntervalAction(0));
				coefficient++;
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsSoundModel.GetSoundInstance("collect").Play();
					_reelsEngine.StartAnimation(entity, "collect");

				}));

				// The pearl node is looked up again on every loop pass, and its destination is
				// taken when the flight is built.
				Node pearl = _gameNode.FindById("Progress_pearl");

				var tuple = CollectFromIconToMachineHolder(collectionPosition,
					GetDestinationMovingScenePosition(pearl), 0, true, false, "feature_collect_pearl.scene", "icon_txt",
					"anim", null, true, true, true, default, default, 0, null, 100000);

				actions2.Add(tuple.Item1);
				actions2.Add(new EmptyIntervalAction(100));
				actions2.Add(tuple.Item2);
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsEngine.StopAnimation(entity, "collect");
				}));
				
				actions1.Add(new SequenceAction(actions2));
			}
			
			actions.Add(new ParallelAction(actions1));
			
			return new SequenceAction(actions);
		}

		/// <summary>
		/// For each info, plays the splash on the activator's reel and swaps the listed icons to
		/// SymbolId partway through. It then updates the jackpot tier. Fade is disabled and
		/// WinLines are cleared immediately when the method is called, not when the sequence runs.
		/// </summary>
		public AbstractAction ExpandSymbols(List<Game187ExpandInfo> collectionInfos)
		{
			if (collectionInfos == null || !collectionInfos.Any())
			{
				return new EmptyIntervalAction(0);
			}
			
			_fadeReelsProvider.EnableFade(false);
			
			List<AbstractAction> actions = new List<AbstractAction>();

			var totalWin = 0d;
			
			List<AbstractAction> actions1 = new List<AbstractAction>();

			foreach (var collectionInfo in collectionInfos)
			{
				List<AbstractAction> actions2 = new List<AbstractAction>();
				
				var reel = _reelsEngine.GetReelByPosition(collectionInfo.ActivatorPosition);
				
				// Splash nodes are addressed by reel index, as in "splash_" followed by the reel
				// number.
				var splashStm = _gameNode.FindById($"splash_{reel}");
				
				var activator = _reelsEngine.GetReelStopedEntities(collectionInfo.ActivatorPosition).FirstOrDefault();
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsSoundModel.GetSoundInstance("collect").Play();
					_reelsEngine.StartAnimation(activator, "collect");

					splashStm.StateMachine.SwitchToState("anim");
				}));

				// The length of the "durations" state marks when the icons change. The remaining
				// wait is the "anim" length minus this. For example, anim 1500 and durations 500
				// give waits of 500 and then 1000.
				var changeIconDuration = splashStm.StateMachine.GetStateDuration("durations");
				actions2.Add(new EmptyIntervalAction(changeIconDuration));

				foreach (var pos in collectionInfo.Positions)
				{
					var oldIcon = _reelsEngine.GetReelStopedEntities(pos).FirstOrDefault();
					actions2.Add(new FuncIntervalAction(() =>
					{
						// Changes the entity's DrawableIndex component to the new symbol id. The
						// foreach variables are captured per iteration, so each closure keeps its
						// own entity and info.
						oldIcon.AddComponent("DrawableIndex", collectionInfo.SymbolId);
					}));
				}
				
				actions2.Add(new EmptyIntervalAction(splashStm.StateMachine.GetStateDuration("anim")-changeIconDuration));
				
				actions2.Add(new FuncIntervalAction(() =>
				{
					// Counts prizes over all five reels, then adds 2 for every expand info. For
					// example, 3 visible prizes with 2 infos gives 7, which lights jackpotAnim_1.
					// Unlike the reel handler, this path does not read or update _prevCounter.
					var prizesTotalCount = 0;
					for (int i = 0; i < 5; i++)
					{
						if (_gameStateMachine.CurrentResponse.ViewReels[i].Any(id => id > 10 && id < 18))
						{
							prizesTotalCount += _gameStateMachine.CurrentResponse.ViewReels[i].Count(id => id > 10 && id < 18);
						}
					}

					prizesTotalCount += collectionInfos.Count * 2;
					
					if (prizesTotalCount > 5)
					{
						prizesTotalCount = prizesTotalCount > 12 ? 12 : prizesTotalCount;
						
						_jackpotAnim.FindById($"jackpotAnim_{prizesTotalCount - 6}").StateMachine.SwitchToState("anim");
					
						for (int i = 0; i < 7; i++)
						{
							if (i != prizesTotalCount - 6)
							{
								int animIndex = i > 6 ? 6 : i;
								_jackpotAnim.FindById($"jackpotAnim_{animIndex}").StateMachine.SwitchToState("hide");
							}
						}
					}

					_reelsSoundModel.GetSoundInstance("collect").Stop();
					_reelsEngine.StopAnimation(activator, "collect");
					splashStm.StateMachine.SwitchToState("default");
				}));
				
				actions1.Add(new SequenceAction(actions2));
			}
			
			actions.Add(new ParallelAction(actions1));
			
			actions.Add(new EmptyIntervalAction(600));

			// Only the first info's AnimationPositions and TotalWin are used for the closing win
			// animation.
			if (collectionInfos.First().AnimationPositions != null && collectionInfos.First().AnimationPositions.Any())
			{
				var animationPositions = collectionInfos.First().AnimationPositions;
				var savedWin = collectionInfos.First().TotalWin;
				List<Entity> entities = new List<Entity>();
				foreach (var pos in animationPositions)
				{
					entities.Add(_reelsEngine.GetReelStopedEntities(pos).FirstOrDefault());
				
				}
				
				actions.Add(new FuncIntervalAction(() =>
				{
					// Sends "anim" to fade_static_icons, starts "anim" on each listed entity and
					// restarts icon sound 0. It lowers the remaining feature win by the saved win
					// and adds that amount to the total win display.
					_slotNode.FindById("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("anim"));
					foreach (var entity in entities)
					{
						_reelsEngine.StartAnimation(entity, "anim");
					}
					_iconSoundModel.GetIconSound(0).Stop();
					_iconSoundModel.GetIconSound(0).Play();
					_featureWinHolder.ReduceRemainingFeatureWin(savedWin);
					TotalWinController.AddCurrentWin(savedWin, savedWin, 600);
				}));
				
				// The wait uses the first entity's anim duration for all entities. The list has at
				// least one entry because of the Any check above.
				actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entities.First(), "anim")));

				actions.Add(new FuncIntervalAction(() =>
				{
					foreach (var entity in entities)
					{
						_reelsEngine.StopAnimation(entity, "anim");
					}
					_slotNode.FindById("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
					_iconSoundModel.GetIconSound(0).Stop();

				}));
			}

			// Runs at build time, so the response's win lines are empty before any of the returned
			// actions play.
			_gameStateMachine.CurrentResponse.WinLines.Clear();
			
			return new SequenceAction(actions);
		}
	}
}
