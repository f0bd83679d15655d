/*
 * Builds the progressive bonus animation for one game from the bonus symbols in a spin response.
 * Each position plays its icon, move and scene steps in turn, and the scene step is skipped when a
 * symbol's collect count equals the previous one. The remembered count persists between calls, and
 * reaching the target count from the response's jackpot data adds a step that zeroes it. Recovery
 * restores the scene from the highest collect count and jackpot win, and leaving the bonus state
 * resets the actions provider.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game45
{
    public class Game45ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        /// <summary>
        /// Collect count of the last symbol whose actions finished playing; it seeds the comparison
        /// for the next call.
        /// </summary>
        private int _previousCollectCount;

        public Game45ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int minimalDuration = 0)
            : base(container, marker, 0, false, minimalDuration)
        {
            _gameStateMachine.Bonus.Exited += _progressiveBonusActionsProvider.Reset;
        }

        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            var bonusSymbols = ProgressiveBonusSymbols(response, marker);
            var sequences = new List<AbstractAction>();
            var previousCollectCount = _previousCollectCount;
	        if (bonusSymbols != null && bonusSymbols.Any())
	        {
		        foreach (var symbol in bonusSymbols)
		        {
			        var actions = new List<AbstractAction>();
			        // Null positions are skipped, and a symbol with no SymbolId contributes no
			        // position actions at all.
			        foreach (var position in symbol.Positions.Where(position => position != null && symbol.SymbolId != null))
			        {
				        // A per-position win is used only when PositionsWin lines up one-to-one
				        // with Positions; otherwise it is 0.
				        var progressiveWin = (symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count) ? symbol.PositionsWin[symbol.Positions.IndexOf(position)].GetValueOrDefault() : 0;
				        // With a previous count of 3 and a symbol count of 4 the scene step runs;
				        // with 4 and 4 it becomes an empty step. The parallel empty interval makes
				        // each position last at least _minimalDuration.
				        actions.Add(new ParallelAction(
					        new SequenceAction(
						        _progressiveBonusActionsProvider.IconAnimationAction(position.Value),
						        _progressiveBonusActionsProvider.MovingSceneAction(position.Value),
						        (previousCollectCount != symbol.CollectCount)
							        ? _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.Value, progressiveWin)
							        : new EmptyIntervalAction(0)),
					        new EmptyIntervalAction(_minimalDuration)));
			        }

			        // Needs a nonzero target: with no jackpot data the target is 0, so this step
			        // is never added.
			        if ((symbol.CollectCount != 0) && (symbol.CollectCount == GetTargetCollectCount()))
			        {
				        actions.Add(new FuncIntervalAction(() => _previousCollectCount = 0));
			        }

			        // The remembered count is updated only after all of this symbol's actions have
			        // played; the local copy follows it as the actions are built, so the comparison
			        // above uses the value from the previous symbol.
			        sequences.Add(new SequenceAction(
				        new SequenceAction(actions),
				        new FuncIntervalAction(() => _previousCollectCount = symbol.CollectCount ?? 0)));
			        previousCollectCount = symbol.CollectCount ?? 0;
		        }

		        return new SequenceAction(sequences);
	        }

	        // No bonus symbols yields a zero-length action.
	        return new EmptyIntervalAction(0);
		}

        protected override void RecoverProgressiveBonus(ISpinResponse response, string marker)
        {
            // Highest collect count across the symbols, or 0 when there are no symbols or all
            // counts are null.
            int currentWin = ProgressiveBonusSymbols(response, marker).Select(p => p.CollectCount).DefaultIfEmpty(0).Max() ?? 0;
            // Highest jackpot win, with null wins counted as 0.
            double currentMoney = ProgressiveBonusSymbols(response, marker).Select(p => p.TotalJackPotWin ?? 0).DefaultIfEmpty(0).Max();

            if (currentWin > 0)
            {
                // Passes one less than the count, so a count of 3 is recovered as 2.
                _progressiveBonusActionsProvider.ProgressiveRecovery(currentWin - 1, currentMoney, _resetWhenCollectingComplete);
            }
            else
            {
                _progressiveBonusActionsProvider.Reset();
            }
        }

        private int GetTargetCollectCount()
        {
            // The target is read from the current response, not from the response being animated,
            // and falls back to 0 when that data is not jackpot data.
            return (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)?.TargetCollectCount ?? 0;
        }
    }
}
