/*
 * Marks adjacent stacks of symbol id 2 that sit on win lines once the spin stops. The constructor
 * collects the engine, model and state-machine services and puts StopEntered ahead of the Stop
 * state's existing enter action. StopEntered reads the current response and writes the top
 * position of each stack it finds into a "BigWildSymbol" special group on that same response. It
 * also swaps the drawable index of the stopped entities at that spot, and the action it returns is
 * always empty.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game94SubstituteIconProvider : ResponseDependentGameComponentProvider
	{
		protected readonly IIconModel _iconModel;
		protected readonly ReelsEngine ReelEngine;
		protected readonly IconAnimationHelper IconAnimationHelper;
		protected readonly IIconsSoundModel _iconSoundModel;
		protected readonly IReelSoundModel _reelsSoundModel;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly ServiceContainer _container;

		public Game94SubstituteIconProvider(ServiceContainer container) : base(container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_iconModel = container.GetService<IIconModelProvider>().IconModel;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

			// The earlier enter action is kept and placed after this provider's step in the
			// sequence, so later steps of that sequence see the group added to the response.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(
					new LazyAction(() => StopEntered()),
					_gameStateMachine.Stop.EnterAction);

			IconAnimationHelper = ReelEngine.IconAnimationHelper;
		}

		protected virtual AbstractAction StopEntered()
		{
			var response = _gameStateMachine.CurrentResponse;
			// Without win lines no position can qualify, so the scan is skipped.
			if (response.WinLines == null || response.WinLines.Count == 0)
			{
				return new EmptyIntervalAction();
			}

			if (!response.ViewReels.Any(x => x.Any(y => y == 2)))
			{
				return new EmptyIntervalAction();
			}

			// Every reel needs at least three rows, since rows 0 to 2 are indexed directly below.
			for (int i = 0; i < response.ViewReels.Count; i++)
			{
				// check wild over 3 column
				if (response.ViewReels[i][0] == 2 && response.ViewReels[i][1] == 2 &&
						response.ViewReels[i][2] == 2)
				{
					// Each of the three top cells must appear in some win line. For example, if
					// row 2 is on no line, this reel falls through to the pair scan.
					var sw = response.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, 0))) &&
							response.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, 1))) &&
							response.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, 2)));
					if (sw)
					{
						if (response.SpecialSymbolGroups == null)
						{
							response.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
						}
						if (response.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol") == false)
						{
							var bigWildGroup = new SpecialSymbolGroup
							{
								Type = "BigWildSymbol",
								Positions = new List<int?>(),
							};
							response.SpecialSymbolGroups.Add(bigWildGroup);
						}

						var bigWildGetZero = ReelEngine.IconAnimationHelper.GetPosition(i, 0);
						// The whole three-cell stack is recorded under its row 0 position only,
						// and continue skips the pair scan so the reel is not recorded a second
						// time.
						response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Add(bigWildGetZero);
						var stoppedEntities = ReelEngine.GetStopedEntities(i, 0);
						foreach (var stoppedEntity in stoppedEntities)
						{
							// Drawable index 21 is set only on the entities at row 0, so rows 1
							// and 2 keep their drawable.
							stoppedEntity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 21);
						}
						continue;
					}
				}

				{
					// Pairs (j, j+1) run up to the last row, and a tall stack yields overlapping
					// pairs. For example, ids [5,2,2,2] with every cell on a line fail the
					// three-cell check, then record row 1 at j=1 and row 2 at j=2, and both get
					// drawable 20.
					for (int j = 0; j < response.ViewReels[i].Count - 1; j++)
					{
						var sw = response.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, j))) &&
						response.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, j + 1)));
						if (sw)
						{
							// Line membership is checked first, then both cells must hold id 2.
							// The top cell of the pair is the one recorded and redrawn.
							if (response.ViewReels[i][j] == 2 && response.ViewReels[i][j + 1] == 2)
							{
								if (response.SpecialSymbolGroups == null)
								{
									response.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
								}
								if (response.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol") == false)
								{
									var bigWildGroup = new SpecialSymbolGroup
									{
										Type = "BigWildSymbol",
										Positions = new List<int?>(),
									};
									response.SpecialSymbolGroups.Add(bigWildGroup);
								}

								var bigWildGetZero = ReelEngine.IconAnimationHelper.GetPosition(i, j);
								response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Add(bigWildGetZero);
								var stoppedEntities = ReelEngine.GetStopedEntities(i, j);
								foreach (var stoppedEntity in stoppedEntities)
								{
									stoppedEntity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 20);
								}

							}
						}
					}
				}

			}

			// Every result is a side effect on the response and on the entities.
			return new EmptyIntervalAction();
		}

	}
}
