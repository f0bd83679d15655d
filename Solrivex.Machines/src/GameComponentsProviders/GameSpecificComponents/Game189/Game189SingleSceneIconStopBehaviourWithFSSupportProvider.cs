/*
 * Plays an "anticipation" animation on a reel symbol as it lands, if that symbol is a configured
 * stop-behaviour icon and a win with it can still be reached. The reel stopping and immediate-stop
 * states are made to wait until every such animation has finished. A handler on the reel engine's
 * direction-change event checks the cell, the skip list and the symbol id, then starts the
 * animation and tracks it in AnimationCounter, which those states poll. Win reachability is judged
 * per reel or per position from the anticipation config, which comes from the named free-spins
 * config during free spins after their "started" event.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189
{
    public class Game189SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourProvider
    {
        /// <summary>
        /// When true, a landed symbol that has the SingleSpinningIndex component gets it set to
        /// false before its anticipation animation starts.
        /// </summary>
        public bool _disableSingleSpinningDuringStb;

        public Game189SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false)
            : base(container, skipPositions)
        {
            _disableSingleSpinningDuringStb = disableSingleSpinningDuringStb;
        }

        protected override void CreateSubscriptions()
        {
            var reelWithStb = new List<int>();

            // Appends a wait to the existing Stopping entry action, so the sequence completes only
            // once AnimationCounter is back to zero and every animation started by the handler
            // below has signalled Done.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            // Chained after the wait, so the list is cleared only once the animations have
            // finished.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => reelWithStb.Clear(), true));

            // Adds the same wait to immediate stop, so a forced stop cannot leave the state while
            // anticipation animations are still playing.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Reacts only to cells inside the grid (0..ReelCount-1, 0..LineCount-1) and only
                // while a response exists, because GetAnticipationConfig and the win checks read
                // CurrentResponse.
                if (reel >= 0 &&
                    reel <= (_reelsEngine.ReelConfig.ReelCount - 1) &&
                    line >= 0 &&
                    line <= (_reelsEngine.ReelConfig.LineCount - 1) &&
                    _gameStateMachine.CurrentResponse != null)
                {
                    var anticipationConfig = GetAnticipationConfig();
                    int position = _reelsEngine.GetPosition(reel, line);
                    if (_skipPositions != null && _skipPositions.Contains(position))
                        return;

                    // Takes the first entity stopped at that cell; if there is none, there is
                    // nothing to animate.
                    var entityStoped = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault();
                    if (entityStoped == null)
                        return;

                    // The DrawableIndex component holds the symbol id that is matched against
                    // StopBehaviorIcons.
                    int id = entityStoped.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                    if (anticipationConfig.StopBehaviorIcons.Contains(id) && IsWinPossible(id, reel, line))

                    {
                        if (entityStoped == null)
                            return;

                        var isSingleSpinning = false;
                        if (_disableSingleSpinningDuringStb &&
                            entityStoped.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                        {
                            isSingleSpinning = true;
                            entityStoped.Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                        }

                        var state = "anticipation";
                        _reelsEngine.StartAnimation(entityStoped, state);
                        Action doneAction = null;
                        // The handler is declared before it is assigned so that it can unsubscribe
                        // itself from the Done event of the icon's "anticipation" state,
                        // decrementing the counter once per started animation.
                        doneAction = () =>
                        {
                            AnimationCounter--;

                            entityStoped.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };
                        entityStoped.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                        // Each increment is paired with one Done-driven decrement, and the
                        // Stopping and ImmediatelyStop waits hold until the two balance out.
                        AnimationCounter++;
                    }
                }
            };
        }

        /// <summary>
        /// Overload that also takes the row; by default it ignores the row and uses the reel-based
        /// check, leaving subclasses room to use it.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel, int line)
        {
            return IsWinPossible(symbolId, reel);
        }

        /// <summary>
        /// Symbols listed in StopBehaviorIconsByPos are counted cell by cell; all other symbols are
        /// counted reel by reel.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            if (anticipationConfig.StopBehaviorIconsByPos != null &&
                anticipationConfig.StopBehaviorIconsByPos.Contains(symbolId))
            {
                return IsWinPossibleByPos(symbolId, reel);
            }
            else
            {
                return IsWinPossibleByReels(symbolId, reel);
            }
        }

        /// <summary>
        /// Returns the symbol plus every symbol that shares a StopBehaviorConnectedIcons group with
        /// it, so connected symbols count toward one another. Example: groups {3,5} and {5,7} give
        /// [3,5,7] for symbol 5 after Distinct; if no group contains the symbol, the result is just
        /// [symbolId].
        /// </summary>
        protected virtual List<int> GetIconsWhereSTBLogicShouldBeConnectedToEachOther(int symbolId)
        {
            var anticipationConfig = GetAnticipationConfig();

            List<int> correlateLogicSymbols;
            if (anticipationConfig.StopBehaviorConnectedIcons == null ||
                anticipationConfig.StopBehaviorConnectedIcons.Length == 0 ||
                !anticipationConfig.StopBehaviorConnectedIcons.Any(arg => arg != null && arg.Contains(symbolId)))
            {
                correlateLogicSymbols = new List<int>() { symbolId };
            }
            else
            {
                correlateLogicSymbols = new List<int>();
                var correlateSymbolsConfigs = anticipationConfig
                    .StopBehaviorConnectedIcons
                    .Where(arg => arg != null && arg.Contains(symbolId));
                foreach (var config in correlateSymbolsConfigs)
                {
                    correlateLogicSymbols.AddRange(config);
                }

                correlateLogicSymbols = correlateLogicSymbols.Distinct().ToList();
            }

            return correlateLogicSymbols;
        }

        /// <summary>
        /// Counts the reels before the current one that show at least one connected symbol, then
        /// compares that with how many listed reels remain. Example: minimum 3 and
        /// StopBehaviorReels {0,2,4} at reel 2 give 2 remaining reels. With one earlier hit, 3-1=2
        /// is not greater than 2, so the result is true; with no earlier hit, 3&gt;2 gives false.
        /// </summary>
        protected virtual bool IsWinPossibleByReels(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();

            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);

            var response = _gameStateMachine.CurrentResponse;
            var stopedSymbols = 0;
            for (int r = 0; r < reel; r++)
            {
                if (response.ViewReels[r].Any(viewReelSymbol => correlateLogicSymbols.Contains(viewReelSymbol)))
                {
                    stopedSymbols++;
                }
            }

            // The symbol's index in StopBehaviorIcons selects its entries in StopBehaviorReels and
            // MinIconsForStopBehavior; the count covers listed reels at or after the current reel,
            // the current reel included.
            int maxWinReelCountForSymbol = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= reel);

            // If the remaining eligible reels can reach the minimum on their own, earlier reels
            // need not be considered.
            if (maxWinReelCountForSymbol >= anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)])
                return true;

            if (anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - stopedSymbols > maxWinReelCountForSymbol)
                return false;

            return true;
        }

        /// <summary>
        /// Counts every matching cell on reels 0 through the current reel inclusive, then compares
        /// the shortfall with the cells on listed reels after it. Example: with minimum 6,
        /// LineCount 3 and two later listed reels there are 6 cells, and with no stopped symbols
        /// 6&gt;6 is false, so the result is true. With only one later listed reel there are 3
        /// cells, so the result is false.
        /// </summary>
        protected virtual bool IsWinPossibleByPos(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);

            var response = _gameStateMachine.CurrentResponse;

            var nextReel = reel + 1;
            var stoppedSymbols = 0;

            for (int r = 0; r < nextReel; r++)
            {
                for (int l = 0; l < _reelsEngine.ReelConfig.LineCount; l++)
                {
                    if (correlateLogicSymbols.Contains(response.ViewReels[r][l]))
                    {
                        stoppedSymbols++;
                    }
                }
            }

            var minIconsForStopBehavior = anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            var posCount = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= nextReel);
            var maxPossibleWinningSymbols = posCount * _reelsEngine.ReelConfig.LineCount;

            if (minIconsForStopBehavior - stoppedSymbols > maxPossibleWinningSymbols)
                return false;

            return true;
        }

        protected virtual IAnticipationConfig GetAnticipationConfig()
        {
            // During free spins, except on the "started" event, the anticipation settings of the
            // named free-spins config apply; if no config has that name, the base
            // _anticipationConfig is used.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                IGameConfig gameConfig = Container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;
                var freeSpinsConfig = gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                if (freeSpinsConfig == null)
                    return _anticipationConfig;

                return freeSpinsConfig.AnticipationConfig;
            }
            else
            {
                return _anticipationConfig;
            }
        }
    }
}
