/*
 * Starts anticipation animations on stopped icons whose symbol is listed in the active
 * anticipation config, but only while enough matching symbols can still land. It tracks running
 * animations in AnimationCounter so the Stopping and ImmediatelyStop steps can check it. The
 * config comes from the named free-spins config once free spins are past their "started" event,
 * and from the default otherwise. Reachability is judged by counting either reels that contain a
 * symbol or every matching cell, and connected-icon groups count as one symbol. _reelsWithStb
 * fills up during a spin and is cleared on Stopping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
    public class SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SingleSceneIconStopBehaviourWithFSSupportProvider>();

        /// <summary>
        /// Read by derived providers. When true, an entity that has the SingleSpinningIndex
        /// component gets it set to false before animating.
        /// </summary>
        public bool _disableSingleSpinningDuringStb;
        /// <summary>
        /// Reels that have already anticipated this spin. It chooses between "anticipation" and
        /// "anticipation2" and is cleared when Stopping is entered.
        /// </summary>
        protected List<int> _reelsWithStb;

        public SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions)
        {
            _disableSingleSpinningDuringStb = disableSingleSpinningDuringStb;
            _reelsWithStb = new List<int>();
        }

        protected override void CreateSubscriptions()
        {
            // Wraps the existing enter action, adding a step that checks the counter is zero. The
            // list clear below runs after that step.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => _reelsWithStb.Clear(), doActionOnEnd: true));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1 ||
                    _gameStateMachine.CurrentResponse == null) return;

                var anticipationConfig = GetAnticipationConfig();
                var position = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(position)) return;

                // The response's symbol at this cell. The stopped entity is matched against it and
                // it is checked against the config.
                var symbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                if (anticipationConfig.StopBehaviorIcons.Contains(symbolId) &&
                    IsWinPossible(symbolId,reel, line))
                {
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == symbolId);
                    if (entity == null)
                    {
                        return;
                    }

                    var isSingleSpinning = false;
                    if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        isSingleSpinning = true;
                        entity.Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }

                    var hasSecondAnim = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                    var state = "anticipation";
                    // Example: reel 3 qualifies twice. The first stop records the reel and plays
                    // "anticipation"; the second plays "anticipation2" if the icon defines it.
                    if (_reelsWithStb.Count != 0)
                    {
                        if (_reelsWithStb.Contains(reel) && hasSecondAnim) state = "anticipation2";
                        else _reelsWithStb.Add(reel);
                    }
                    else _reelsWithStb.Add(reel);

                    // Returns before subscribing and incrementing, so a missing animation never
                    // leaves the counter raised. The reel has already been recorded.
                    if (!_reelsEngine.IconAnimationHelper.EntityHasAnimation(entity, state))
                    {
                        Log.Info("Entity with id {0} has no anim {1}", symbolId, state);
                        return;
                    }

                    _reelsEngine.StartAnimation(entity, state);

                    Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        // Detaches itself before stopping the animation, so a later Done of this
                        // state does not decrement the counter again.
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        _reelsEngine.StopAnimation(entity, state);
                    };
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                    AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// Line-aware hook for derived classes. By default it ignores the line.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel, int line)
        {
            return IsWinPossible(symbolId, reel);
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            // Symbols listed in StopBehaviorIconsByPos count every matching cell. All other
            // symbols count reels that hold at least one match.
            if (anticipationConfig.StopBehaviorIconsByPos != null && anticipationConfig.StopBehaviorIconsByPos.Contains(symbolId))
            {
                return IsWinPossibleByPos(symbolId, reel);
            }

            return IsWinPossibleByReels(symbolId, reel);
        }

        /// <summary>
        /// Returns the union of every StopBehaviorConnectedIcons group that contains symbolId, with
        /// duplicates removed, or just symbolId if none does. Example: groups {1,2} and {2,5} with
        /// symbol 2 give [1,2,5].
        /// </summary>
        protected virtual List<int> GetIconsWhereSTBLogicShouldBeConnectedToEachOther(int symbolId)
        {
            var anticipationConfig = GetAnticipationConfig();

            List<int> correlateLogicSymbols;
            if (anticipationConfig.StopBehaviorConnectedIcons != null && 
                anticipationConfig.StopBehaviorConnectedIcons.Length > 0 &&
                anticipationConfig.StopBehaviorConnectedIcons.Any(arg => arg != null && arg.Contains(symbolId)))
            {
                correlateLogicSymbols = new List<int>();
                var stbIcons = anticipationConfig.StopBehaviorConnectedIcons.Where(arg => arg != null && arg.Contains(symbolId));
                foreach (var stbIcon in stbIcons)
                {
                    correlateLogicSymbols.AddRange(stbIcon);
                }

                correlateLogicSymbols = correlateLogicSymbols.Distinct().ToList();
            }
            else
            {
                correlateLogicSymbols = new List<int>() { symbolId };
            }

            return correlateLogicSymbols;
        }

        /*
         * Each game has STB logic based on reeles, see
         * StopBehaviorReels
         * MinIconsForStopBehavior
         */
        protected virtual bool IsWinPossibleByReels(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);

            var response = _gameStateMachine.CurrentResponse;

            int present = 0;
            // Counts reels before the current one that show any symbol of the group, one per reel
            // however many cells match.
            for (int i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Any(viewReelSymbol => correlateLogicSymbols.Contains(viewReelSymbol)))
                {
                    present++;
                }
            }

            // StopBehaviorReels and MinIconsForStopBehavior are read at the symbol's index in
            // StopBehaviorIcons.
            var reelsForAnticipation = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            // Configured reels at or after the current one, the current reel included.
            int count = reelsForAnticipation.Count(r => r >= reel);

            // Fails only if the remaining reels are fewer than the minimum and minimum minus
            // present exceeds them. Example: min 3, reels {0,2,4}, at reel 3 gives count 1. With
            // present 1, 2 > 1 is false; with present 2, it is true.
            if (count < anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] &&
                (anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - present) > count)
            {
                return false;
            }

            return true;
        }

        protected virtual bool IsWinPossibleByPos(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);

            var response = _gameStateMachine.CurrentResponse;

            int nextReel = reel + 1;
            int present = 0;
            // Counts every matching cell on reels 0 through the current reel, inclusive.
            for (int i = 0; i < nextReel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                    if (correlateLogicSymbols.Contains(response.ViewReels[i][j]))
                    {
                        present++;
                    }
            }

            var minIconsForStopBehavior = anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            // Only configured reels after the current one count here.
            var reelsForAnticipationCount = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= nextReel);

            // Each remaining reel can add at most LineCount cells. Example: min 5, LineCount 3,
            // one reel left. Present 2 gives 3 > 3, which passes; present 1 gives 4 > 3, which
            // fails.
            if (minIconsForStopBehavior - present > reelsForAnticipationCount * _reelsEngine.ReelConfig.LineCount)
            {
                return false;
            }

            return true;
        }

        protected virtual IAnticipationConfig GetAnticipationConfig()
        {
            // A named free-spins config applies only after the "started" event. If GetNamedConfig
            // returns null, the default config is used.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;
                var config = gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                if (config == null) return _anticipationConfig;

                return config.AnticipationConfig;
            }

            return _anticipationConfig;
        }

        
    }
}
