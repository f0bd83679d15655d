/*
 * Plays anticipation animations on reel icons as they stop, and holds the spin's stop until those
 * animations finish. The constructor gets the reels engine, the base anticipation config and the
 * respin component from the container, then hooks the game state machine and the engine's
 * EntityDirectionChanged event. For each stopped cell, the handler asks IsWinPossible whether the
 * icon can still reach its configured minimum. It then picks "anticipation" or "anticipation2"
 * from a per-spin list of reels that already animated, and counts the animation in
 * AnimationCounter. Stopping and ImmediatelyStop wait for that counter to reach zero, and each
 * finished animation passes its cell to the respin component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Game131 anticipation: symbol 1 is judged per reel, other icons per remaining cell; after
    /// each animation the respin component removes long icons at that cell.
    /// </summary>
    public class Game131SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        /// <summary>
        /// Base-game anticipation settings, read once in the constructor; the handler and
        /// IsWinPossible in this class both read them, including during free spins.
        /// </summary>
        protected IAnticipationConfig _anticipationConfig;
        protected Game131RespinIconsComponent _game131RespinIconsComponent;

        /// <summary>
        /// Engine positions, as returned by GetPosition, whose stops never animate; null means no
        /// position is skipped.
        /// </summary>
        private List<int> _skipPositions;
        /// <summary>
        /// Number of started anticipations whose Done has not yet fired. The handler raises it for
        /// each start and the done handler lowers it, and both stop states block until it is zero.
        /// </summary>
        public int AnimationCounter = 0;
        /// <summary>
        /// Values here also trigger anticipation even when absent from StopBehaviorIcons.
        /// </summary>
        Dictionary<int, int> _replacedIcons = new Dictionary<int, int>()
        {
            {12, 12},
            {13, 13},
            {14, 14},
            {18, 18},
            {19, 19},
            {15, 45},
            {16, 46},
            {17, 47},
            {20, 50},
            {21, 51},
            {22, 52},
            {23, 23},
            {24, 24},
            {25, 55},
            {26, 56},
            {27, 57},
            {28, 28},
            {30, 30},
            {31, 61},
            {32, 62},
            {33, 63},
            {34, 34}
        };

        public Game131SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;

            _game131RespinIconsComponent = container.GetService<Game131RespinIconsComponent>();
            _skipPositions = skipPositions;
            // Called last because the subscriptions read the fields set above.
            CreateSubscriptions();
        }

        protected virtual void CreateSubscriptions()
        {
            // Reels that already played an anticipation this spin; the closures below capture it,
            // so it lives as long as the subscriptions.
            var reelWithStb = new List<int>();

            // Appends a wait to whatever Stopping already does, so the stop cannot finish while
            // any anticipation is still running.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // Runs after the wait, so the reel list resets only once the spin's animations are
            // over.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), doActionOnEnd: true));
            // An immediate stop also waits on the counter but leaves the reel list as it is.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                var position = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(position)) return;
                // Only lines 0 to 2 are handled; other lines are ignored before ViewReels is read.
                if (line < 0 || line > 2)
                {
                    return;
                }

                // The cell qualifies when its response symbol is a configured stop-behaviour icon
                // or one of the replacement values, and IsWinPossible agrees.
                if ((_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) || _replacedIcons.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))&& 
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line],reel, line))
                {
                    // Picks the stopped entity whose drawable equals the response symbol; if none
                    // matches, nothing animates and the counter is left unchanged.
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null)
                    {
                        return;
                    }

                    var hasSecondAnim = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                    var state = "anticipation";
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) && hasSecondAnim)
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);                    
                    }
                    else
                    {
                        reelWithStb.Add(reel);
                    }

                    // Adds a false SingleSpinningIndex component to the entity before the
                    // animation starts.
                    entity.AddComponent<bool>("SingleSpinningIndex", false);

                    _reelsEngine.StartAnimation(entity, state);

                    Action doneAction = null;
                    // Declared as null first so the lambda can unsubscribe itself; removing it
                    // from the same state keeps a later Done of that state from lowering the
                    // counter again.
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        // Runs after the counter drop, so long icons at this cell are removed once
                        // its anticipation is done.
                        _game131RespinIconsComponent.RemoveLongIconsONStbFinished(reel, line);
                    };
                    // Hooked on the chosen state's Done before the counter rises, so this
                    // increment is paired with the single decrement in doneAction.
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                    AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// Decides whether the symbol at this cell can still reach MinIconsForStopBehavior: symbol
        /// 1 is judged by reels that hold it, other icons by cells that remain.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel, int line)
        {
            var response = _gameStateMachine.CurrentResponse;

            // Hits already seen before this cell; the symbol-1 branch fills it in the loop below,
            // and the other branch fills it in a later loop.
            int present = 0;
            for (int i = 0; i < reel; i++)
            {
                // Present is only counted for symbol 1; for other icons this loop leaves it at
                // zero.
                if (symbolId == 1)
                {
                    if (response.ViewReels[i].Contains(symbolId))
                    {
                        present++;
                    }
                }
            }

            if (symbolId == 1)
            {
                // Counts anticipation reels from this one onward. Symbol 1 is not among the
                // replacement values, so it only reaches here through StopBehaviorIcons, and
                // IndexOf finds it. Example: min 3 and reels {0,1,2,3,4} at reel 3 give count 2;
                // present 0 gives 3 > 2, so false, while present 1 gives true.
                var reelsForAnticipationCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

                if (reelsForAnticipationCount < _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] &&
                    (_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - present) > reelsForAnticipationCount)
                {
                    return false;
                }

                return true;
            }

            int symbolsOfLines = 0;

            // Remaining cells from this position on: the current reel counts cells from this line
            // down, later reels count all lines, and reel 5 always counts one cell.
            for (int i = reel; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                if (i == reel)
                {
                    if (i == 5)
                    {
                        symbolsOfLines ++;
                    }
                    else
                    {
                        symbolsOfLines += (int) _reelsEngine.ReelConfig.LineCount - line;
                    }
                }
                else
                {
                    if (i == 5)
                    {
                        symbolsOfLines++;
                    }
                    else
                    {
                        symbolsOfLines += (int) _reelsEngine.ReelConfig.LineCount;
                    }                    
                }
            }

            // Counts stop-behaviour icons other than symbol 1 on earlier reels and above this line
            // on the current reel; earlier reels are read as 3 lines.
            for (int i = 0; i <= reel; i++)
            {
                if (i == reel)
                {
                    for (int j = 0; j < line; j++)
                    {
                        if (response.ViewReels[i][j] != 1 && _anticipationConfig.StopBehaviorIcons.Any(s => s == response.ViewReels[i][j] ) 
                                                          && (i != reel || j != line))
                        {
                            present++;
                        }
                    }    
                }
                else
                {
                    for (int j = 0; j < 3; j++)
                    {
                        if (response.ViewReels[i][j] != 1 && _anticipationConfig.StopBehaviorIcons.Any(s => s == response.ViewReels[i][j]) 
                                                          && (i != reel || j != line))
                        {
                            present++;
                        }
                    }
                }
            }
            

            // In the "freeRespin" free-spin round every qualifying icon animates regardless of
            // counts.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                return true;
            }

            // Icons reached only through the replacement values give -1 here and are always
            // treated as possible.
            var stopIconIndex = _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId);
            if (stopIconIndex < 0)
            {
                return true;
            }

            // Example: min 6, present 2 and 3 cells left: 3 < 6 and 6-2=4 > 3, so the result is
            // false; with 4 cells left it is true.
            if (symbolsOfLines >= _anticipationConfig.MinIconsForStopBehavior[stopIconIndex] ||
                (_anticipationConfig.MinIconsForStopBehavior[stopIconIndex] - present) <= symbolsOfLines)
            {
                return true;
            }

            
            return false;
        }
        
    }
}
