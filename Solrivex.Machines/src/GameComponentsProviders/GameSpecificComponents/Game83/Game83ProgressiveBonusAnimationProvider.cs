#if CLIENT_BUILD

using Solrivex.Machines.Slots.GameComponentsProviders.Animations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using Pulse.Timing;
using System.Collections.Generic;
using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game83
{
	public class Game83ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
	{
		private const int MAX_COUNT = 50; //Do not change!

		public Game83ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete, int minimalDuration = 0) : base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
		{
		}

		protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
		{
			var progressiveBonusSymbols = ProgressiveBonusSymbols(response, marker);

			if (progressiveBonusSymbols != null && progressiveBonusSymbols.Any())
			{
				var progressiveIconAnimationActions = new List<AbstractAction>();

				foreach (var symbol in progressiveBonusSymbols)
				{
					var symbolAnimationActions = new List<AbstractAction>();
					var symbolID = 0;
					var validPositions = symbol.Positions.Where(position => position != null && symbol.SymbolId != null);
					var validPositionsCount = validPositions.Count();
					foreach (var position in validPositions)
					{
						double winPosition = (symbol.PositionsWin != null && symbol.PositionsWin.Count ==  symbol.Positions.Count) ? symbol.PositionsWin[symbol.Positions.IndexOf(position)] ?? 0 : 0;
						//Add action for correct position
						symbolAnimationActions.Add(new ParallelAction(_progressiveBonusActionsProvider.IconAnimationAction(position.Value),
							new SequenceAction(_progressiveBonusActionsProvider.MovingSceneAction(position.Value),
								_progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), winPosition)),
							new EmptyIntervalAction(_minimalDuration)));
						symbolID++;

						var currentCollectedCount = symbol.CollectCount ?? 0;
						//Resting mechanic
						if (_resetWhenCollectingComplete && currentCollectedCount > 0 && (currentCollectedCount - validPositionsCount + symbolID) % _maxCollectCount == 0 && (symbol.CollectCount ?? 0) < MAX_COUNT)
						{
							symbolAnimationActions.Add(_progressiveBonusActionsProvider.ResetAction());
						}
					}
					progressiveIconAnimationActions.Add(new SequenceAction(symbolAnimationActions));
				}

				return new SequenceAction(progressiveIconAnimationActions);
			}

			return new EmptyIntervalAction(0);
		}

		//Game83 can add 1 or more (if initial collect count bigger thatn minimal symbol count)
		protected override int SymbolCollectedCount(SpecialSymbolGroup symbol)
		{
			var collectCount = symbol.CollectCount ?? 0;
			return collectCount % _maxCollectCount == 0 && collectCount > 0 ? _maxCollectCount : collectCount % _maxCollectCount;
		}
	}
}

#endif
