/*
 * Adds this game's behaviour to the shared game state machine by wrapping the entry actions of its
 * states. Each hook runs before or after the existing action through a SequenceAction. When run,
 * the hooks read the server's special symbol groups from the current response. From these they
 * build nudge, moving-reel, credit and multiplier lists for the moving-wild and collection
 * components. They also pick the reel background, record feature wins, rewrite view reels and
 * remap drawable indices around free spins. The services are resolved in the constructor first,
 * because CreateSubscriptions binds method groups on the moving-wild component at the moment it
 * subscribes.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
	public class Game197SlotController : ExtendedSlotGameComponentProvider
	{
		private Node _gameNode;
		private Node _extra_stm;
		private Node _bg;
		private readonly MultiSceneReelsEngineV2 _reelsEngine;
		private Game197MovingWildComponent _movingWildComponent;
		private Game197CollectionComponent _collectionComponent;
		private readonly IFeatureWinHolder _featureWinHolder;
		private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
		private Game197LongStoppingIconEnumerator _iconEnumerator;
		/// <summary>
		/// One shared generator, used for the random filler symbols placed on frozen reels and for
		/// the starting background.
		/// </summary>
		private Random _rnd = new Random();

		public Game197SlotController(ServiceContainer container)
			: base(container)
		{
			_gameNode = container.GetService<ISlotGame>().GameNode;
			_extra_stm = _gameNode.FindById("extra_stm");

			// The casts require the engine to be a MultiSceneReelsEngineV2 and its enumerator a
			// Game197LongStoppingIconEnumerator; with any other type these fields end up null.
			_reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_iconEnumerator = _reelsEngine.IconsEnumerator as Game197LongStoppingIconEnumerator;

			_movingWildComponent = container.GetService<Game197MovingWildComponent>();
			_collectionComponent = container.GetService<Game197CollectionComponent>();
			_featureWinHolder = container.GetService<IFeatureWinHolder>();
			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

			_bg = _gameNode.FindById("reel_bg");

			// Must come after all fields are assigned, since RemoveMoveScenes and
			// ShowExtraAnimation are bound to the component instance here and not later.
			CreateSubscriptions();
		}

		private void CreateSubscriptions()
		{
			// The original stop action runs first and the nudge second; GetNudgeInfo is evaluated
			// only when this action runs, so it sees that spin's response.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => _movingWildComponent.NudgeReel(GetNudgeInfo())));
			_gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(() => _collectionComponent.CollectCredits(GetCreditInfo())));
			// The two assignments stack, so the order on entering EndShortWinLines is: original
			// action, then credit collection, then multiplier collection.
			_gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(() => _collectionComponent.CollectMultiplers(GetMultiplierInfo())));
			// Reel movement is created on Accelerate and started on WaitAccelerationComplete, in
			// both cases ahead of the state's own action.
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() => _movingWildComponent.CreateMoveReel(GetMovingInfo())), _gameStateMachine.Accelerate.EnterAction);
			_gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(() => _movingWildComponent.MoveReel()), _gameStateMachine.WaitAccelerationComplete.EnterAction);
			// Puts an empty interval of 500 before the original balance check.
			_gameStateMachine.VerifyBalance.EnterAction = new SequenceAction(new LazyAction(() => new EmptyIntervalAction(500)), _gameStateMachine.VerifyBalance.EnterAction);
			// Prepended to Stopping, so the view reels, background and feature wins are all set
			// before the reels begin to stop.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() =>
			{
				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel"))
				{
					var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "FrozenActReel");
					var newGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "FrozenActReelNew");
					foreach (var sg in groups)
					{
						foreach (var pos in sg.Positions)
						{
							// A frozen reel position that is also listed in a FrozenActReelNew
							// group keeps its symbols; any other frozen position has its whole
							// reel refilled.
							if (
								newGroups == null || !newGroups.Any(g => g.Positions.Contains(pos))
							)
							{
								var reel = _reelsEngine.GetReelByPosition(pos.Value);
								for (int i = 0; i < 3; i++)
								{
									// Next(8, 12) has an exclusive upper bound, so each of the
									// three rows gets a symbol id from 8 to 11.
									_gameStateMachine.CurrentResponse.ViewReels[reel][i] = _rnd.Next(8, 12);
								}
							}
						}
					}
				}
				//take bg from perks
				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ActivePerks") && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
				{
					// ActivePerks takes priority over ReelType, which takes priority over the
					// default. The background changes only outside free spins or on the spin whose
					// free spins event is "started"; on other free spins it stays as it is.
					var perksGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ActivePerks");
					var perksBgType = perksGroup.FirstPosition;
					_bg.StateMachine.SwitchToState($"base{perksBgType}");
				}
				else if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReelType") && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
				{
					var reelGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReelType");
					// The state name is "base" followed by the value, so a CollectCount of 2
					// selects "base2".
					var reelType = reelGroup.CollectCount;
					_bg.StateMachine.SwitchToState($"base{reelType}");
				}
				else if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
				{
					_bg.StateMachine.SwitchToState("default");
				}

				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ActivatorMultiplier"))
				{
					var ams = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "ActivatorMultiplier");
					// The multipliers of all groups are summed, so values 2 and 3 give a coef of
					// 5.
					var coef = 0;
					foreach (var am in ams)
					{
						coef += (int)am.TotalJackPotWin.Value;
					}
					// The feature win is the part of the total added by the multiplier: a TotalWin
					// of 30 with a coef of 3 gives 30 - 10 = 20.
					var win = _gameStateMachine.CurrentResponse.TotalWin - _gameStateMachine.CurrentResponse.TotalWin / coef;
					_featureWinHolder.AddFeatureWinForCurrentSpin(win);
				}
				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "CollectActivator"))
				{
					var acs = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "CollectActivator");
					foreach (var ac in acs)
					{
						// Each activator's prize is recorded as its own feature win entry, not
						// summed first.
						_featureWinHolder.AddFeatureWinForCurrentSpin(ac.TotalJackPotWin.Value);
					}
				}

				// Reset on every stop; Init sets it again to the chosen background index.
				_iconEnumerator.BgColor = -1;
			})), _gameStateMachine.Stopping.EnterAction);

			
			//bg
			_gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() =>
			{
				if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
				{
					// Next(0, 3) yields 0, 1 or 2, and the same index drives both the background
					// state and the enumerator's BgColor.
					var type = _rnd.Next(0, 3);
					_bg.StateMachine.SwitchToState($"base{type}");
					_iconEnumerator.BgColor = type;
				}
			})), _gameStateMachine.Init.EnterAction);

			_gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() => 
			{
				// ToList takes a snapshot of the entity array before any component is changed.
				var entities = _reelsEngine.EntityEngine.GetAllEntities().Array.ToList();
				foreach (var entity in entities)
				{
					if (entity.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
					{
						var drawableIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

						// Every check reads the original drawableIndex, and the three ranges don't
						// overlap, so at most one shift applies: 45 becomes 5, 73 becomes 33 and
						// 93 becomes 13.
						if (drawableIndex > 42 && drawableIndex < 52 || drawableIndex == 53)
						{
							entity.Set<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawableIndex - 40);
						}

						if (drawableIndex > 62 && drawableIndex < 72 || drawableIndex == 73)
						{
							entity.Set<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawableIndex - 60);
						}

						if (drawableIndex > 82 && drawableIndex < 92 || drawableIndex == 93)
						{
							entity.Set<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawableIndex - 80);
						}
					}
				}
			})), _gameStateMachine.BeginFreeSpinsPopup.EnterAction);

			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() =>
			{
				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel_restored"))
				{
					// Only the first restored group is used, even if the response holds several.
					var groupRestore = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FrozenActReel_restored");
					foreach (var pos in groupRestore.Positions)
					{
						// Entity ids are SymbolId times 100 plus the row, so SymbolId 7 gives 700,
						// 701 and 702 for the three rows of the reel.
						var type = groupRestore.SymbolId.Value * 100;
						var reel = _reelsEngine.GetReelByPosition(pos.Value);
						for (var i = 0; i < 3; i++)
						{
							var ee = _reelsEngine.GetReelStopedEntities(reel, i).FirstOrDefault();

							// The first stopped entity in each row has its id replaced and its
							// icon rebuilt, using the Game141 helpers.
							Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, ee, type + i);
							Game141HelperComponent.AddIconToEntity(_reelsEngine.EntityEngine, _iconResourceProvider, ee);
						}
					}
				}
			})), _gameStateMachine.EndFreeSpinsPopup.EnterAction);

			// Subscribed to the Entering event and not to EnterAction, so the move scenes are
			// cleared separately from the nudge sequence set up above.
			_gameStateMachine.Stop.Entering += _movingWildComponent.RemoveMoveScenes;
			// The extra animation plays both on a normal free spins entry and on recovery into
			// free spins.
			_gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(_movingWildComponent.ShowExtraAnimation), _gameStateMachine.FreeSpins.EnterAction);
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(_movingWildComponent.ShowExtraAnimation), _gameStateMachine.FreeSpinsRecovery.EnterAction);
		}

		/// <summary>
		/// Returns null when there is no NudgingWild group; otherwise one entry per group. The
		/// direction is -1 for the "up" subtype and 1 for any other, the distance is CollectCount,
		/// and the reel comes from the group's first position.
		/// </summary>
		private List<Game197NudgeInfo> GetNudgeInfo()
		{
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "NudgingWild"))
				return null;

			var nudgeInfoList = new List<Game197NudgeInfo>();
			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "NudgingWild");
			foreach (var sg in groups)
			{
				var dir = sg.SubType == "up" ? -1 : 1;
				var count = sg.CollectCount.Value;
				var reel = _reelsEngine.GetReelByPosition(sg.FirstPosition);

				nudgeInfoList.Add(new Game197NudgeInfo(dir, count, reel));
			}
			return nudgeInfoList;
		}

		/// <summary>
		/// True when frozen reels exist and this is not the spin whose free spins event is
		/// "finished", or whenever a restored group exists.
		/// </summary>
		public bool HasProgress()
		{
			return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && (((_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel") && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")) ||
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel_restored")));
		}

		/// <summary>
		/// Returns null in exactly the cases where HasProgress is false. A restored group is used
		/// in preference to FrozenActReel, only the first group of the chosen type counts, and
		/// every position in it gives one entry with that group's SymbolId.
		/// </summary>
		private List<Game197MovingInfo> GetMovingInfo()
		{
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!(_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel") || _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel_restored")) ||
				(!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel_restored") && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
				return null;

			var wildInfoList = new List<Game197MovingInfo>();
			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenActReel_restored") ?
					_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FrozenActReel_restored") :
					_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FrozenActReel");
			foreach (var pos in groups.Positions)
			{
				var type = groups.SymbolId.Value;
				var reel = _reelsEngine.GetReelByPosition(pos.Value);

				wildInfoList.Add(new Game197MovingInfo(type, reel));
			}
			return wildInfoList;
		}

		/// <summary>
		/// Returns null without a CollectActivator. Only SymbolPrize groups of subtype "coins"
		/// count as prizes.
		/// </summary>
		private List<Game197CreditInfo> GetCreditInfo()
		{
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "CollectActivator"))
				return null;

			var creditInfoList = new List<Game197CreditInfo>();
			var creditActivators = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "CollectActivator").ToList();
			var creditGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize" && g.SubType == "coins").ToList();

			// Orders by column (position % 5) and then by row (position / 5): position 7 (column
			// 2, row 1) comes before position 3 (column 3, row 0).
			creditGroups.Sort((x, y) =>
			{
				int xPos = x.FirstPosition, xCol = xPos % 5, xLine = xPos / 5,
					yPos = y.FirstPosition, yCol = yPos % 5, yLine = yPos / 5;
				if (xCol > yCol)
					return 1;
				else if (xCol < yCol)
					return -1;
				else if (xCol == yCol)
				{
					if (xLine > yLine)
						return 1;
					else if (xLine < yLine)
						return -1;
					else
						return 0;
				}
				return 0;
			});

			// Activators use the same column-then-row order, so the entries come out in that
			// order.
			creditActivators.Sort((x, y) =>
			{
				int xPos = x.FirstPosition, xCol = xPos % 5, xLine = xPos / 5,
					yPos = y.FirstPosition, yCol = yPos % 5, yLine = yPos / 5;
				if (xCol > yCol)
					return 1;
				else if (xCol < yCol)
					return -1;
				else if (xCol == yCol)
				{
					if (xLine > yLine)
						return 1;
					else if (xLine < yLine)
						return -1;
					else
						return 0;
				}
				return 0;
			});

			foreach (var ca in creditActivators) {
				var finalPosInProgress = ca.FirstPosition;
				// Every activator receives the full sorted prize list; the lists are rebuilt on
				// each pass but hold the same values.
				var prizePositions = creditGroups.Select(g => g.FirstPosition).ToList();
				var prizeValues = creditGroups.Select(g => g.TotalJackPotWin.Value).ToList();

				creditInfoList.Add(new Game197CreditInfo(finalPosInProgress, prizePositions, prizeValues));
			}
			return creditInfoList;
		}

		private List<Game197MultiplierInfo> GetMultiplierInfo()
		{
			// Also returns null when TotalWin is below 0.5, so no multiplier animation is queued
			// on a spin without a win.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ActivatorMultiplier") || _gameStateMachine.CurrentResponse.TotalWin < 0.5)
				return null;

			var multInfoList = new List<Game197MultiplierInfo>();

			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "ActivatorMultiplier").ToList();
			groups.Sort((x, y) => {
				int xPos = x.FirstPosition, xCol = xPos % 5, xLine = xPos / 5,
					yPos = y.FirstPosition, yCol = yPos % 5, yLine = yPos / 5;
				if (xCol > yCol)
					return 1;
				else if (xCol < yCol)
					return -1;
				else if (xCol == yCol)
				{
					if (xLine > yLine)
						return 1;
					else if (xLine < yLine)
						return -1;
					else
						return 0;
				}
				return 0;
			});

			foreach (var group in groups)
			{
				var pos = group.FirstPosition;
				// The multiplier comes from TotalJackPotWin cast to int, the same value the
				// Stopping hook sums into coef.
				var mult = (int)group.TotalJackPotWin.Value;

				multInfoList.Add(new Game197MultiplierInfo(pos, mult));
			}
			return multInfoList;
		}
	}
}
