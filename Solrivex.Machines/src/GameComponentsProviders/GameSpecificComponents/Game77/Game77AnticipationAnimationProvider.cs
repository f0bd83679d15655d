/*
 * Decides, each time a reel stops, which anticipation effects to play while waiting for a fourth
 * special symbol. AnticipationAction first records in the shared _symbols map on which reels each
 * configured anticipation icon has shown up. Then, for every symbol that can still reach a win
 * from the next reel, it queues accelerations of later configured reels, sound changes and a hold
 * delay, and merges them into one ParallelAction. IsWinPossible gates all of this: it needs
 * exactly three special symbol groups in the previous response, and it only accepts the first
 * symbol in _symbols not yet among them. _acceleratedReels persists across calls until RemoveScene
 * clears it.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game77
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Content;
    using ReelEngine.NetAPI;

    internal class Game77AnticipationAnimationProvider : AnticipationAnimationProvider
    {
        public Game77AnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound) : 
            base(container, anticipationContentManager, stopPreviousAnticipationSound, true)
        {
        }

        /// <summary>
        /// Ignores symbolId and only clears the accelerated-reel list, so reels can be accelerated
        /// again in the next scene.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // If no tracked symbol can still win counting from this reel, nothing is built and the
            // empty action at the end is returned.
            if (_symbols.Any(s => (IsWinPossible(s.Key, reel))))
            {

                // Adds this reel to the list of each anticipation icon visible in it. Every icon
                // must already be a key in _symbols, or the indexer throws; the Contains check
                // keeps each reel listed once.
                for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(
                        _anticipationConfig.AnticipationIcons[i]))
                    {
                        if (!_symbols[_anticipationConfig.AnticipationIcons[i]].Contains(reel))
                        {
                            _symbols[_anticipationConfig.AnticipationIcons[i]].Add(reel);
                        }
                    }
                }


                var anticipationActions = new Dictionary<int, AbstractAction>();
                var accelerationReelActions = new List<AbstractAction>();
                var winSoundActions = new List<AbstractAction>();

                // Builds one ParallelAction per symbol, keyed by symbol id; only symbols already
                // seen and still able to win from the next reel get an entry.
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var symbolParallelActions = new List<AbstractAction>();

                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Acceleration is shared across symbols: a later reel from this icon's
                        // AnticipationReels entry is queued only if no earlier symbol or earlier
                        // call has already accelerated it.
                        for (int r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            if (!_acceleratedReels.Contains(r) && 
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                accelerationReelActions.Add(AccelerateAction(r));
                                _acceleratedReels.Add(r);
                            }
                        }

                        if (symbol.Value.Contains(reel))
                        {
                            // A positive index means the symbol also landed on an earlier reel, so
                            // that reel's anticipator sound is stopped before this reel's sound
                            // starts. Example: recorded reels [1, 3] and reel 3 gives index 1,
                            // which stops the sound for reel 1.
                            var reelIndex = symbol.Value.IndexOf(reel);

                            if (reelIndex > 0)
                            {
                                symbolParallelActions.Add(
                                    new FuncIntervalAction(() => 
                                    _reelSoundModel
                                        .AnticipatorSound(symbol.Key, symbol.Value[reelIndex - 1]).Stop(), true));
                            }

                            symbolParallelActions.Add(AnticipationSoundAction(symbol.Key, reel));
                        }

                        
                        // Hold time is ContinueDurationAnticipating when the symbol landed on this
                        // reel, and ContinueDurationNotAnticipating otherwise.
                        symbolParallelActions.Add(
                            new EmptyIntervalAction(
                                symbol.Value.Contains(reel) ?
                                _anticipationConfig.ContinueDurationAnticipating :
                                _anticipationConfig.ContinueDurationNotAnticipating));

                        anticipationActions.Add(symbol.Key, new ParallelAction(symbolParallelActions));
                    }
                }

                if (accelerationReelActions.Count > 0)
                {
                    // The acceleration sound is added once, and only if at least one reel is being
                    // accelerated.
                    accelerationReelActions.Add(AccelerationSoundAction());
                }

                winSoundActions.Add(new FuncIntervalAction(() => _reelSoundModel.WinSound.Play(), true));

                // The first symbol, in dictionary order, that landed on this reel and has actions
                // wins, and its effects are returned along with the win sound. Otherwise the first
                // built entry is used without the win sound, or an empty action if none was built.
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && anticipationActions.ContainsKey(symbol.Key))
                    {
                        return new ParallelAction(
                            RemoveAnticipations(reel + 1),
                            new ParallelAction(accelerationReelActions),
                            new ParallelAction(winSoundActions),
                            anticipationActions[symbol.Key]);
                    }
                }

                return new ParallelAction(
                    RemoveAnticipations(reel + 1),
                     new ParallelAction(accelerationReelActions),
                     anticipationActions.Any() ? anticipationActions.FirstOrDefault().Value : new EmptyIntervalAction(default));
            }
            return new EmptyIntervalAction(default);
        }
        
        /// <summary>
        /// Counts the configured anticipation reels for this icon at or after the given reel.
        /// Example: reels {2,3,4} with reel 3 leaves 2. If MinIconsForWin is 3 and the symbol was
        /// seen once, 3 - 1 = 2 is not more than 2, so a win is still possible.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var totalAnticipationsReels = _anticipationConfig
                .AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= reel);
                // If SpecialSymbolGroups is null the list is empty, so the count check fails.
                // Groups with no SymbolId count as -1.
                var runesCollected = _gameStateMachine.PreviousResponse.SpecialSymbolGroups?
                .Select(e => e.SymbolId.GetValueOrDefault(-1)).ToList() ?? 
                new List<int>();

            // Only the first key in _symbols that is not already collected can anticipate. If
            // every key is collected, the default key 0 is compared.
            var currentPosibleSymbol = _symbols.FirstOrDefault(e => !runesCollected.Contains(e.Key));

            return runesCollected.Count() == 3 && currentPosibleSymbol.Key == symbolId &&
                !(_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count > totalAnticipationsReels);
        }
    }
}
