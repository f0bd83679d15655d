/*
 * Plays anticipation animations on matching icons as each reel changes direction while stopping,
 * and lights two groups of jackpot frame nodes from counts of specific symbol IDs.
 * CreateSubscriptions chains a wait onto the Stopping and ImmediatelyStop enter actions until
 * AnimationCounter returns to zero. The reel handler raises that counter for each animation it
 * starts, and each animation's Done callback lowers it again. Cells held by the frozen wild
 * provider are left out of both the animations and the jackpot counts. IsWinPossible decides, per
 * symbol and reel, whether enough matching symbols can still land.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    public class Game141SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        protected Game141MultiSceneFrozenWildAnimationProvider _frozenProvider;
        /// <summary>
        /// Game scene root, searched by id for the jackpotAnim_N frame nodes.
        /// </summary>
        private Node _root;

        public Game141SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container, null)
        {
            _frozenProvider = container.GetService<Game141MultiSceneFrozenWildAnimationProvider>();
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
        }

        protected override void CreateSubscriptions()
        {
            // Reels that have already started an anticipation in this stop. The closure below
            // shares this list, and the Stopping enter action clears it once its animation wait
            // ends.
            List<int> reelWithStb = new List<int>();
            // Appended after any existing enter action, so Stopping only moves on to clearing
            // reelWithStb once AnimationCounter has dropped back to zero.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => reelWithStb.Clear()));
            // ImmediatelyStop gets the same wait but does not clear reelWithStb.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));

            // Runs for one reel at a time: it refreshes the jackpot frames first, then checks
            // every visible line of that reel in the current response.
            _reelsEngine.ReelDirectionChanged += reel =>
            {
                ShowJackpotFrame(reel);
                for (var line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
                {
                    var pos = _reelsEngine.GetPosition(reel, line);
                    if (_skipPositions != null && _skipPositions.Contains(pos))
                        continue;
                    var symbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                    // IDs 40, 41 and 42 are treated as ID 1 for the config and win checks, but the
                    // entity lookup below still matches the raw ID from the response.
                    if (symbolId == 40 || symbolId == 41 || symbolId == 42)
                        symbolId = 1;
                    // An icon animates only if it is a configured stop-behaviour icon, a win is
                    // still possible for it on this reel, and its cell key is not frozen.
                    if (_anticipationConfig.StopBehaviorIcons.Contains(symbolId) && IsWinPossible(symbolId, reel)
                        && !_frozenProvider.GetFrozenPositions().ContainsKey((int)(reel + line * _reelsEngine.ReelConfig.ReelCount)))
                    {
                        // For ID 1, a frozen key 4, 9 or 14 anywhere suppresses the animation.
                        if (symbolId == 1 && (_frozenProvider.GetFrozenPositions().ContainsKey(4) ||
                                              _frozenProvider.GetFrozenPositions().ContainsKey(9) ||
                                              _frozenProvider.GetFrozenPositions().ContainsKey(14) ||
                                              !IsWinPossible(symbolId, reel)))
                            continue;
                        // Takes the stopped entity on this cell whose DrawableIndex equals the raw
                        // response ID; if there is no match, there is nothing to animate.
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line)
                            .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                        if (entity == null)
                            continue;
                        var stb2 =
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById("anticipation2") != null;
                        // The first hit on a reel plays anticipation and records the reel. A later
                        // hit on a recorded reel plays anticipation2 when the icon node defines
                        // that state, and otherwise plays anticipation and records the reel again.
                        var state = "anticipation";
                        if (reelWithStb.Count != 0)
                        {
                            if (reelWithStb.Contains(reel) && stb2)
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }
                        else
                            reelWithStb.Add(reel);
                            
                        _reelsEngine.StartAnimation(entity, state);
                        // Declared before it is assigned so the handler can unsubscribe itself
                        // from that state's Done event after running once.
                        System.Action doneAction = null;
                        doneAction = () =>
                        {
                            // Balances the increment below, so the stop-state waits are released
                            // once every started animation has reported Done.
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById(state).EnterAction.Done -=
                                doneAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done +=
                            doneAction;
                        AnimationCounter++;
                    }
                }
            };
        }

        /// <summary>
        /// Counts two symbol groups, skipping frozen cells: group one is 21, 31, 22 and 32, and
        /// group two is 20, 30, 22 and 32, so 22 and 32 count in both. Each group is counted over
        /// reels 0..reel and over this reel alone. Group one maps a total of 5 to 9 onto
        /// jackpotAnim_5..9, and group two maps it onto jackpotAnim_0..4.
        /// </summary>
        private void ShowJackpotFrame(int reel)
        {
            var response = _gameStateMachine.CurrentResponse;
            var countR1 = 0;
            var countR2 = 0;
            // Each total starts at the number of frozen positions and the loops add only unfrozen
            // matches; for example, 3 frozen plus 2 matches gives 5, which lights jackpotAnim_5.
            if (System.Linq.Enumerable.Count(_frozenProvider.GetFrozenPositions()) != 0)
                countR1 = _frozenProvider.GetFrozenPositions().Count();
            for (var i = 0; i <= reel; i++)
            {
                for (var j = 0; j < response.ViewReels[i].Count(); j++)
                {
                    if (response.ViewReels[i][j] == 21 || response.ViewReels[i][j] == 31 ||
                        response.ViewReels[i][j] == 22 || response.ViewReels[i][j] == 32)
                        if (!_frozenProvider.GetFrozenPositions().ContainsKey((int)(i + j * _reelsEngine.ReelConfig.ReelCount)))
                            countR1++;
                }
            }

            // countR2 looks only at this reel, so a reel that adds no matching symbol leaves the
            // frames unchanged.
            for (var i = 0; i < response.ViewReels[reel].Count(); i++)
            {
                if (response.ViewReels[reel][i] == 21 || response.ViewReels[reel][i] == 31 ||
                    response.ViewReels[reel][i] == 22 || response.ViewReels[reel][i] == 32)
                    if (!_frozenProvider.GetFrozenPositions().ContainsKey((int)(reel + i * _reelsEngine.ReelConfig.ReelCount)))
                        countR2++;
            }

            // A frame is lit only when the count is 5 to 9 and this reel itself added a
            // symbol, so earlier reels alone never re-trigger it. Every other frame in the group
            // is reset to "default".
            if (countR1 > 4 && countR1 < 10 && countR2 != 0)
            {
                var jackpotAnim_2 = _root.FindById("jackpotAnim_" + countR1);
                jackpotAnim_2.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                for (var i = 5; i < 10; i++)
                {
                    if (i != countR1)
                    {
                        var jackpotAnim_ = _root.FindById("jackpotAnim_" + i);
                        jackpotAnim_.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }

            // Second pass, for group two, using the same seeding with the frozen count.
            countR1 = 0;
            countR2 = 0;
            if (System.Linq.Enumerable.Count(_frozenProvider.GetFrozenPositions()) != 0)
                countR1 = _frozenProvider.GetFrozenPositions().Count();
            for (var i = 0; i <= reel; i++)
            {
                for (var j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); j++)
                {
                    if (response.ViewReels[i][j] == 20 || response.ViewReels[i][j] == 30 ||
                        response.ViewReels[i][j] == 22 || response.ViewReels[i][j] == 32)
                        if (!_frozenProvider.GetFrozenPositions().ContainsKey((int)(i + j * _reelsEngine.ReelConfig.ReelCount)))
                            countR1++;
                }
            }

            for (var i = 0; i < response.ViewReels[reel].Count(); i++)
            {
                if (response.ViewReels[reel][i] == 20 || response.ViewReels[reel][i] == 30 ||
                    response.ViewReels[reel][i] == 22 || response.ViewReels[reel][i] == 32)
                    if (!_frozenProvider.GetFrozenPositions().ContainsKey((int)(reel + i * _reelsEngine.ReelConfig.ReelCount)))
                        countR2++;
            }

            if (countR1 > 4 && countR1 < 10 && countR2 != 0)
            {
                // Subtracting 5 maps totals 5..9 onto jackpotAnim_0..4; a total of 7 lights
                // jackpotAnim_2 and resets frames 0, 1, 3 and 4 to default.
                var jackpotAnim_2 = _root.FindById("jackpotAnim_" + (countR1 - 5));
                jackpotAnim_2.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                for (var i = 0; i < 5; i++)
                {
                    if (i != countR1 - 5)
                    {
                        var jackpotAnim_ = _root.FindById("jackpotAnim_" + i);
                        jackpotAnim_.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        /// <summary>
        /// Counts matches on the reels before this one, starting from the frozen-position count,
        /// and returns true above two. If not, reel 4 is judged from its own cells, and other reels
        /// fall back to the anticipation config.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var response = _gameStateMachine.CurrentResponse;
            var count = 0;
            var wCountR2 = 0;
            var wCountR3 = 0;
            // ID 1 goes by presence: it is always possible on reel 0, on reel 2 only if reel 0 has
            // it, and on reel 4 only if both reels 0 and 2 have it.
            if (symbolId == 1 && reel == 0) return true;
            if (symbolId == 1 && !response.ViewReels[0].Contains(1) && reel == 2) return false;
            if (symbolId == 1 && (!response.ViewReels[2].Contains(1) || !response.ViewReels[0].Contains(1)) && reel == 4) return false;
            if (System.Linq.Enumerable.Count(_frozenProvider.GetFrozenPositions()) != 0)
                count = _frozenProvider.GetFrozenPositions().Count();
            for (var i = 0; i < reel; i++)
            {
                // 20 and 30 count cells of group two, and 21 and 31 count cells of group one; for
                // ID 1, each earlier reel containing it adds one, however many cells match.
                if (symbolId == 20 || symbolId == 30)
                {
                    for (var j = 0; j < response.ViewReels[i].Count(); j++)
                        if (response.ViewReels[i][j] == 20 || response.ViewReels[i][j] == 30 ||
                            response.ViewReels[i][j] == 22 || response.ViewReels[i][j] == 32)
                        {
                            count++;
                        }
                }
                else if (symbolId == 21 || symbolId == 31)
                {
                    for (var j = 0; j < response.ViewReels[i].Count(); j++)
                        if (response.ViewReels[i][j] == 21 || response.ViewReels[i][j] == 31 ||
                            response.ViewReels[i][j] == 22 || response.ViewReels[i][j] == 32)
                        {
                            count++;
                        }
                }
                else if (symbolId == 32 || symbolId == 22)
                {
                    // For 22 and 32 the two groups are tallied separately, and only the larger
                    // tally is added after the loop.
                    for (var j = 0; j < response.ViewReels[i].Count(); j++)
                        if (response.ViewReels[i][j] == 20 || response.ViewReels[i][j] == 30 ||
                            response.ViewReels[i][j] == 32 || response.ViewReels[i][j] == 22)
                        {
                            wCountR2++;
                        }

                    for (var j = 0; j < response.ViewReels[i].Count(); j++)
                        if (response.ViewReels[i][j] == 21 || response.ViewReels[i][j] == 31 ||
                            response.ViewReels[i][j] == 32 || response.ViewReels[i][j] == 22)
                        {
                            wCountR3++;
                        }
                }
                else if (symbolId == 1 && response.ViewReels[i].Contains(symbolId))
                {
                    count++;
                }
            }
            // For example, if the earlier reels hold two group-two and one group-one symbol, 2 is
            // added.
            if (symbolId == 32 || symbolId == 22)
                count += wCountR2 > wCountR3 ? wCountR2 : wCountR3;
            if (count > 2)
                return true;
            var countR5 = 0;
            // On reel 4, a symbol other than 1 is tested against each group in turn. With no
            // earlier matches, reel 4 must hold exactly three of the group; otherwise earlier plus
            // reel-4 matches must reach three.
            if (symbolId != 1 && reel == 4)
            {
                for (var i = 0; i < response.ViewReels[4].Count; i++)
                {
                    if (response.ViewReels[4][i] == 20 || response.ViewReels[4][i] == 30 ||
                        response.ViewReels[4][i] == 32 || response.ViewReels[4][i] == 22)
                    {
                        countR5++;
                    }
                }

                if (count == 0 && countR5 == 3)
                    return true;
                if (count != 0 && count + countR5 >= 3)
                    return true;
                countR5 = 0;
                for (var i = 0; i < response.ViewReels[4].Count; i++)
                {
                    if (response.ViewReels[4][i] == 21 || response.ViewReels[4][i] == 31 ||
                        response.ViewReels[4][i] == 32 || response.ViewReels[4][i] == 22)
                    {
                        countR5++;
                    }
                }

                if (count == 0 && countR5 == 3)
                    return true;
                if (count != 0 && count + countR5 >= 3)
                    return true;
                return false;
            }

            // possibleCount counts the configured stop-behaviour reels for this symbol at or after
            // the current reel, found through the symbol's index in StopBehaviorIcons. For
            // example, with reels {0,2,4}, reel 2, a minimum of 3 and a count of 1, possibleCount
            // is 2 and 3 - 1 <= 2 returns true.
            var possibleCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= reel);
            if (possibleCount >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
                _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - count <= possibleCount)
                return true;
            return false;
        }
    }
}
