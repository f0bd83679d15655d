/*
 * Plays stop animations on icons as reel cells settle, and feeds sticky prize symbols into a
 * Game151StickyComponent. A handler on the reel engine's EntityDirectionChanged event picks a
 * qualifying icon and starts its "anticipation" or "anticipation2" state. It hooks the Done events
 * of that state and of the end state to call TryUpdateValue and StickyAction on the sticky
 * component. AnimationCounter counts animations still running, and the Stopping and
 * ImmediatelyStop states wait for it to reach zero. IsWinPossibleByPos decides whether an icon can
 * still lead to a win, counting sticky prize positions as matches.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse.Actions;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game151
{
    public class Game151SingleSceneIconStopBehaviour: SingleSceneIconStopBehaviourWithFSSupportProvider
    {

        private Game151StickyComponent _stickyComponent;

        public Game151SingleSceneIconStopBehaviour(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : 
            base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            // The sticky component comes from the same service container as the base class
            // services and is used only from the animation callbacks.
            _stickyComponent = container.GetService<Game151StickyComponent>();
        }

        protected override void CreateSubscriptions()
        {
            // The event handler's closure captures this list, so it persists across handler calls
            // within a spin. The Stopping entry clears it.
            List<int> reelWithStb = new List<int>();
            // Appending a condition after the existing enter action makes stopping wait until
            // every stop animation started below has finished and decremented AnimationCounter.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );

            // The clear is chained after the condition, so the reel list is reset only once
            // animations have drained.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => reelWithStb.Clear(), true)
            );

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
                {
                    // Ignores cells outside the visible grid (for example line == LineCount) and
                    // events that arrive before a response exists, since ViewReels is indexed
                    // below.
                    if (!(reel >= 0 && reel <= _reelsEngine.ReelConfig.ReelCount - 1 && line >= 0 &&
                          line <= _reelsEngine.ReelConfig.LineCount - 1) || _gameStateMachine.CurrentResponse == null)
                    {
                        return;
                    }
                    var config = GetAnticipationConfig();
                    int pos = _reelsEngine.GetPosition(reel, line);
                    // обрабатываем случай, когда во время стопа положили сваечный повешенный символ
                    // ему не нужно проигрывать анимацию остановки, так как он должен остаться повешенным.
                    // чтобы не проигрывалась анимация, _skipPositions будет содержать позицию данного символа
                    if (_skipPositions != null && _skipPositions.Contains(pos))
                        return;
                    // Only icons listed in the anticipation config, on spins where a win is still
                    // reachable, get a stop animation.
                    if (config.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                        IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        // Picks the stopped entity on this cell whose drawable matches the symbol
                        // in the response. If none matches, no animation starts and the counter is
                        // untouched.
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line, false)
                            .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))
                                                 == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                        if (entity == null)
                        {
                            return;
                        }

                        bool oldSingleSpinning = false;
                        // When single spinning must be disabled during the stop animation, the
                        // entity's SingleSpinning component is switched off.
                        if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                        {
                            oldSingleSpinning = true;
                            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                        }

                        var hasAnticipation2 = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") !=
                                               null;
                        var state = "anticipation";
                        if (reelWithStb.Count == 0)
                        {
                            reelWithStb.Add(reel);
                        }
                        else
                        {
                            if (reelWithStb.Contains(reel) & hasAnticipation2) state = "anticipation2";
                            else reelWithStb.Add(reel);
                        }

                        _reelsEngine.StartAnimation(entity, state);

                        // Both queries keep prize groups starting at this cell. Either is null
                        // when GetSpecialSymbolsByMarker returns null.
                        var neWPrizeIcons = GetSpecialSymbolsByMarker(CurrentResponse, "PrizeSymbol")?.ToList()
                            .Where(g => g.FirstPosition == pos);
                        var previousPrizeIcons = GetSpecialSymbolsByMarker(CurrentResponse, "StickyPrizeSymbol")
                            ?.ToList().Where(g => g.FirstPosition == pos);
                         // Declared before assignment so the lambda can unsubscribe itself after
                         // its first run.
                         System.Action doneAction = null;

                         doneAction = () =>
                         {
                             if (neWPrizeIcons != null)
                             {
                                 // This runs during free spins, except on the "started" event, and
                                 // except on "groupSwitched" unless the group is "freeRespin".
                                 // Each new prize passes the previous sticky jackpot win at the
                                 // same position, or null if there was none.
                                 if (neWPrizeIcons != null
                                     && _gameStateMachine.CurrentResponse.IsFreeSpins
                                     && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                                     && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"
                                         || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name ==
                                         "freeRespin"))
                                 {
                                     foreach (var spec in neWPrizeIcons)
                                     {
                                         _stickyComponent.TryUpdateValue(spec.Positions.FirstOrDefault() ?? 0,
                                             spec.SymbolId ?? 0, spec.SubType,
                                             spec.TotalJackPotWin ?? 0, previousPrizeIcons?.FirstOrDefault(arg =>
                                                 (arg.Positions.FirstOrDefault() ?? 0) == (spec.Positions.FirstOrDefault() ?? 0))
                                                 ?.TotalJackPotWin );
                                     }
                                 }
                             }

                             // Unsubscribing keeps the handler from firing again when the state is
                             // entered on a later spin.
                             entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                 .StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                         };
                         entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                        // Icons with DrawableIndex 2 finish on their own anticipation state; all
                        // others finish on "anticipationEnd".
                        string endState = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))
                                          == 2
                            ? state
                            : "anticipationEnd";
                        
                        System.Action doneEndAction = null;

                        doneEndAction = () =>
                        {
                            // This is the only place the counter drops, which releases the
                            // Stopping and ImmediatelyStop conditions once every started animation
                            // has ended.
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, endState);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById(endState).EnterAction.Done -= doneEndAction;
                            // Because the name must differ from "freeRespin", this reduces to a
                            // free spin whose event is neither "started" nor "groupSwitched".
                            if (neWPrizeIcons != null
                                && _gameStateMachine.CurrentResponse.IsFreeSpins
                                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name !=
                                "freeRespin"
                                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                                && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" ||
                                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                            {
                                foreach (var spec in neWPrizeIcons)
                                {
                                    _stickyComponent.StickyAction(spec.Positions.FirstOrDefault() ?? 0,
                                        spec.SymbolId ?? 0, spec.SubType,
                                        spec.TotalJackPotWin ?? 0,
                                        previousPrizeIcons?.FirstOrDefault(arg =>
                                            (arg.Positions.FirstOrDefault() ?? 0) == (spec.Positions.FirstOrDefault() ?? 0))
                                            ?.TotalJackPotWin);
                                }
                            }

                         };

                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById(endState).EnterAction.Done += doneEndAction;

                        // The counter is incremented only after both callbacks are attached, so
                        // each increment pairs with exactly one decrement in doneEndAction.
                        AnimationCounter++;
                    }
                };
        }
        

        /// <summary>
        /// Returns false when the icons still missing exceed the cells on the remaining
        /// stop-behaviour reels. Example: need 6, found 0, one eligible reel left, LineCount 3: 6
        /// &gt; 3 gives false.
        /// </summary>
        protected override bool IsWinPossibleByPos(int symbolId, int reel)
        {
            var config = GetAnticipationConfig();
            var stbLogicIcons = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);

            var gameStateMachine = _gameStateMachine.CurrentResponse;

            // Null when the response has no special symbol groups, in which case only symbol
            // matches are counted.
            var stickyIcons = gameStateMachine.SpecialSymbolGroups?.Where(arg => arg.Type == "StickyPrizeSymbol")
                ?.ToList();
            
            int nextReel = reel + 1;

            int currentCount = 0;
            // Counts every cell on reels 0 through reel that holds a linked stop-behaviour icon or
            // sits under a sticky prize group.
            for (int i = 0; i < nextReel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    var currentPos = _reelsEngine.GetPosition(i, j);
                    if (stbLogicIcons.Contains(gameStateMachine.ViewReels[i][j]) || 
                        stickyIcons != null && stickyIcons.Any(arg => arg.Positions.Contains(currentPos)))
                    {
                        currentCount++;
                    }
                }
            }

            // MinIconsForStopBehavior and StopBehaviorReels are parallel to StopBehaviorIcons and
            // are indexed by the symbol's position there.
            int necessaryCountIcons =
                config.MinIconsForStopBehavior[config.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            // Only configured reels to the right of the current one can still add icons, and each
            // can contribute up to LineCount cells.
            int possibleIcons =
                config.StopBehaviorReels[config.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                    .Count(r => r >= nextReel);
            if (necessaryCountIcons - currentCount > possibleIcons * _reelsEngine.ReelConfig.LineCount) return false;
            return true;
        }
    }
}
