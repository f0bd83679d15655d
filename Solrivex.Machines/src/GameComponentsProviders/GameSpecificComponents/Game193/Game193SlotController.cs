/*
 * Hooks Game193's prize visuals into the shared game state machine and the multi-scene reels
 * engine. Most hooks wrap a state's existing enter action in a SequenceAction, so the prize step
 * runs after whatever that state already did. On Stop and Accelerate, the controller turns the
 * current spin response's special symbol groups into collect or explode data and hands it to
 * Game193PrizeComponent. Reel and slot stop events start and stop an "idle" animation on scatters
 * under one reel pattern. The two small classes after the controller only carry those lists from
 * the controller to the prize component.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game193
{
    public class Game193SlotController : ExtendedSlotGameComponentProvider
	{
		private Pulse.Scene.Node _gameNode;
		private readonly MultiSceneReelsEngineV2 _reelsEngine;
		private Game193PrizeComponent _prizeComponent;
		
		private Random _rnd = new Random();

		public Game193SlotController(ServiceContainer container) : base(container)
		{
			_gameNode = container.GetService<ISlotGame>().GameNode;
			_prizeComponent = container.GetService<Game193PrizeComponent>();

			// Resolved before CreateSubscriptions runs, because the reel event handlers subscribe
			// on this engine.
			_reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;

			CreateSubscriptions();
		}

		private void CreateSubscriptions()
		{
			// Prizes are created on the Entered event, while showing foreground prizes is chained
			// onto Init's enter action further down.
			_gameStateMachine.Init.Entered += _prizeComponent.CreatePrizesOnStartBaseGame;

			//hide bg prize and show bg prize
			_gameStateMachine.WaitAccelerationComplete.EnterAction =
				new ParallelAction(_gameStateMachine.WaitAccelerationComplete.EnterAction,
				new LazyAction(_prizeComponent.HideBgPrizes));

			// A sequence, so showing background prizes is queued after the hide step chained just
			// above.
			_gameStateMachine.WaitAccelerationComplete.EnterAction =
				new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction,
				new LazyAction(_prizeComponent.ShowBgPrizes));

			//collect
			_gameStateMachine.Stop.EnterAction =
				new SequenceAction(_gameStateMachine.Stop.EnterAction,
				new LazyAction(() => _prizeComponent.CollectPrizes(GetPrizeCollectInfo())));

			//explode
			_gameStateMachine.Accelerate.EnterAction =
				new SequenceAction(_gameStateMachine.Accelerate.EnterAction,
				new LazyAction(() => _prizeComponent.ExplodeBottomLine(GetPrizeExplosionInfo())));

			//show extra fs prize
			_gameStateMachine.FreeSpins.EnterAction =
				new SequenceAction(_gameStateMachine.FreeSpins.EnterAction,
				new LazyAction(() => _prizeComponent.ShowExtraPrizeAnimation()));

			_gameStateMachine.Init.EnterAction =
				new SequenceAction(_gameStateMachine.Init.EnterAction,
				new LazyAction(() => _prizeComponent.ShowFgPrizes()));

			// The empty interval adds a pause of 500 units before the foreground prizes are shown
			// when the free spins popup begins.
			_gameStateMachine.BeginFreeSpinsPopup.EnterAction =
				new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction,
				new SequenceAction(
					new Pulse.Actions.Interval.EmptyIntervalAction(500),
					new LazyAction(() => _prizeComponent.ShowFgPrizes())
				));

			// On leaving WaitAccelerationComplete, the top cell of reels 1 to 4 is overwritten in
			// the response with a random id from 3 to 11, because the upper bound 12 is exclusive;
			// reel 0 is left as it is, and later handlers read the changed values.
			_gameStateMachine.WaitAccelerationComplete.Exited += () => {
				_gameStateMachine.CurrentResponse.ViewReels[1][0] = _rnd.Next(3, 12);
				_gameStateMachine.CurrentResponse.ViewReels[2][0] = _rnd.Next(3, 12);
				_gameStateMachine.CurrentResponse.ViewReels[3][0] = _rnd.Next(3, 12);
				_gameStateMachine.CurrentResponse.ViewReels[4][0] = _rnd.Next(3, 12);
			};

			// Acts only when reel 4 stops, and only if reels 0 and 4 show a scatter while reels 1
			// to 3 show none.
			_reelsEngine.ReelStoped += (reel) => {
				if (reel == 4)
				{
					if (
						_gameStateMachine.CurrentResponse.ViewReels[0].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						!_gameStateMachine.CurrentResponse.ViewReels[1].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						!_gameStateMachine.CurrentResponse.ViewReels[2].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						!_gameStateMachine.CurrentResponse.ViewReels[3].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						_gameStateMachine.CurrentResponse.ViewReels[4].Any(i => Game193Constants.ScatterIds.Contains(i))
					)
					{
						// The scan stops before the last reel; with five reels that covers reels 0
						// to 3, and because the condition rules out scatters on reels 1 to 3, only
						// reel 0's scatters get the idle animation.
						for (int j = 0; j < (_reelsEngine.ReelConfig.ReelCount - 1); j++)
						{
							for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
							{
								if (Game193Constants.ScatterIds.Contains(_gameStateMachine.CurrentResponse.ViewReels[j][i]))
								{
									var entity = _reelsEngine.GetReelStopedEntities(j, i, true).First();

									_reelsEngine.StartAnimation(entity, "idle");
								}
							}
						}
					}
				}
			};

			// Repeats the reel-stop condition and scan so the same entities that got "idle" have
			// it stopped once the whole slot has stopped.
			_reelsEngine.SlotStoped += () => {
				if (
						_gameStateMachine.CurrentResponse.ViewReels[0].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						!_gameStateMachine.CurrentResponse.ViewReels[1].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						!_gameStateMachine.CurrentResponse.ViewReels[2].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						!_gameStateMachine.CurrentResponse.ViewReels[3].Any(i => Game193Constants.ScatterIds.Contains(i)) &&
						_gameStateMachine.CurrentResponse.ViewReels[4].Any(i => Game193Constants.ScatterIds.Contains(i))
					)
				{
					for (int j = 0; j < (_reelsEngine.ReelConfig.ReelCount - 1); j++)
					{
						for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
						{
							if (Game193Constants.ScatterIds.Contains(_gameStateMachine.CurrentResponse.ViewReels[j][i]))
							{
								var entity = _reelsEngine.GetReelStopedEntities(j, i, true).First();

								_reelsEngine.StopAnimation(entity, "idle");
							}
						}
					}
				}
			};
		}

		private Game193PrizeCollectInfo GetPrizeCollectInfo()
		{
			// Returns null unless the response has both a Collapse/Win group and a Board group,
			// and CollectPrizes then receives that null.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Collapse" && g.SubType == "Win") ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Board"))
				return null;

			// Only the first matching group of each kind is used.
			var collapse = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "Collapse" && g.SubType == "Win");
			var boardUpdate = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "Board");

			// The new lists stay in response order and line up by index: each PositionsWin2d entry
			// holds the type id at index 0 (cast to int) and the win at index 1.
			var newPositions = collapse.Positions.Select(p => p.Value).ToList();
			var newIds = collapse.PositionsWin2d.Select(w => (int)w[0].Value).ToList();
			var newWins = collapse.PositionsWin2d.Select(p => p[1].Value).ToList();


			var oldPositions = collapse.PreviousPositions.Select(p => p.Value).ToList();

			oldPositions.Sort((x, y) => {
				int xReel = x % 4;
				int xLine = x / 4;

				int yReel = y % 4;
				int yLine = y / 4;

				if (xReel > yReel)
					return 1;
				else if (xReel < yReel)
					return -1;
				else if (xReel == yReel)
				{
					if (xLine > yLine)
						return -1;
					else if (xLine < yLine)
						return 1;
					else
						return 0;
				}
				else
					return 0;
			});
			var oldWins = new List<double>();
			var oldIds = new List<int>();

			var scatterPositions = new List<int>();

			// Scatters are collected only from reels 1 to 4 and rows 1 to 3, and are converted to
			// positions through the engine.
			for(int i = 1; i < 5; i++)
			{
				for(int j = 1; j < 4; j++)
				{
					var id = _gameStateMachine.CurrentResponse.ViewReels[i][j];
					if (Game193Constants.ScatterIds.Contains(id))
					{
						var pos = _reelsEngine.GetPosition(i, j);

						scatterPositions.Add(pos);
					}
				}
			}

			// Old types and wins are read from the Board group in the sorted order, so PrizeTypes
			// and PrizeWins stay index-aligned with PrizePositions.
			foreach(var oldPosition in oldPositions)
			{
				var reel = oldPosition % 4;
				var line = oldPosition / 4;

				oldIds.Add(boardUpdate.Positions2d[reel][line].Value);

				oldWins.Add(boardUpdate.PositionsWin2d[reel][line].Value);
			}

			return new Game193PrizeCollectInfo(oldPositions, oldWins, oldIds, newPositions, newIds, newWins, scatterPositions);
		}

		private Game193PrizeExplodeInfo GetPrizeExplosionInfo()
		{
			// Returns null unless the response is a free spin and has both a Collapse/Line group
			// and a Board group.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Collapse" && g.SubType == "Line") ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Board") ||
				!_gameStateMachine.CurrentResponse.IsFreeSpins)
				return null;
			
			// Returns null as well on the free spin whose event is "finished".
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
				return null;
			//take last line explosion in response 
			var collapse = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Last(g => g.Type == "Collapse" && g.SubType == "Line");

			var newIds = collapse.PositionsWin2d.Select(w => (int)w[0].Value).ToList();
			var newWins = collapse.PositionsWin2d.Select(p => p[1].Value).ToList();
			
			return new Game193PrizeExplodeInfo(newIds, newWins);
		}
	}

	/// <summary>
	/// Collect data for the prize component; the three Prize lists align by index, and so do the
	/// three NewPrize lists.
	/// </summary>
	public class Game193PrizeCollectInfo
	{
		public List<int> PrizePositions;

		public List<double> PrizeWins;

		public List<int> PrizeTypes;

		public List<int> NewPrizePositions;

		public List<int> NewPrizeTypes;

		public List<double> NewPrizeWins;

		public List<int> ScatterPositions;

		/// <summary>
		/// The constructor stores the list references as they are passed, without copying them.
		/// </summary>
		public Game193PrizeCollectInfo(List<int> prizePositions, List<double> prizeWins, List<int> prizeTypes, List<int> newPrizePositions, List<int> newPrizeTypes, List<double> newPrizeWins, List<int> scatterPositions)
		{
			PrizePositions = prizePositions;
			PrizeWins = prizeWins;
			PrizeTypes = prizeTypes;

			NewPrizePositions = newPrizePositions;
			NewPrizeTypes = newPrizeTypes;
			NewPrizeWins = newPrizeWins;

			this.ScatterPositions = scatterPositions;
		}

	}

	/// <summary>
	/// Explode data whose two lists align by index and follow the order of the last Collapse/Line
	/// group.
	/// </summary>
	public class Game193PrizeExplodeInfo
	{
		public List<int> NewPrizeTypes;
		public List<double> NewPrizeWins;

		public Game193PrizeExplodeInfo(List<int> newPrizeTypes, List<double> newPrizeWins)
		{
			NewPrizeTypes = newPrizeTypes;
			NewPrizeWins = newPrizeWins;
		}
	}
}
