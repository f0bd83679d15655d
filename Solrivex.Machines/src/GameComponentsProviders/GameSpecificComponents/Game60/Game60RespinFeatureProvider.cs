/*
 * Runs a light-chase animation over a board of 52 item nodes when a spin has win lines, and swaps
 * reel icons to a feature symbol. The constructor hooks into the shared game state machine. It
 * appends the chase to the ShortWinLines enter action, lowers TotalWin while that state is
 * entering, and sends the second-strike node its game event whenever regular or free spins start.
 * Feature data is the current response's AdditionalData, cast to InternalExtraWinSymbolsSpecGroup.
 * When it is present, the chase stops on an item of the feature symbol and the response's win
 * lines and total are rewritten. Otherwise the stop is moved off glowing items and shown as a
 * loss.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.Bonus.Wrappers;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.GameComponents;
using Pulse.Entities;
using MinigameEngine.Resources;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game60
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game60RespinFeatureProvider : GameComponentProvider
    {
        protected GameStateMachine<ISpinResponse> GameStateMachine;
        /// <summary>
        /// The as cast leaves this null when the registered game engine is of another type.
        /// </summary>
        protected ReelsEngine ReelsEngine;

        private readonly Node _root;

        /// <summary>
        /// Set false when BlinkAction builds a chase. It is set back to true only inside the
        /// feature-data branch, once the second-strike holders are filled.
        /// </summary>
        public bool IsFinished { get; set; }

        public AbstractIntervalAction ShowEpicWin = null;

        /// <summary>
        /// Filled by CollectItems from nodes item_0..item_51. The list index is the board position
        /// used by _itemMap, _winPosition and the chase loop.
        /// </summary>
        private readonly List<Node> _items = new List<Node>();      
        /// <summary>
        /// Maps a symbol id to the board items that glow for it. Together the eight lists hold each
        /// index 0..51 exactly once, so win lines covering all eight symbols make every item glow.
        /// A symbol id with no entry yields a null list from TryGetValue.
        /// </summary>
        private readonly Dictionary<int, List<int>> _itemMap = new Dictionary<int, List<int>>
                                                                      {
                                                                          {3, new List<int>(){0, 10, 18, 26, 36, 44}},
                                                                          {4, new List<int>(){2, 3, 11, 12, 27, 37, 38}},
                                                                          {5, new List<int>(){8, 17, 25, 35, 43, 51}},
                                                                          {6, new List<int>(){4, 13, 21, 31, 39, 47}},
                                                                          {7, new List<int>(){9, 23, 24, 33, 34, 49, 50}},
                                                                          {8, new List<int>(){5, 14, 22, 32, 40, 48}},
                                                                          {9, new List<int>(){6, 7, 19, 20, 28, 45, 46}},
                                                                          {10, new List<int>(){1, 15, 16, 29, 30, 41, 42}},
                                                                      };

        /// <summary>
        /// Weights for the three ways a losing stop is drawn in BlinkAction. With 30, 30 and 40 the
        /// sum is 100, giving chances of 30%, 30% and 40%.
        /// </summary>
        private readonly List<int> _stopChances = new List<int>{30, 30, 40};

        private Node _secondStrikeNode;
        /// <summary>
        /// Stays -1 until BlinkAction picks the item the chase stops on. Both the chase length and
        /// the slowdown in GetSpeed depend on it.
        /// </summary>
        private int _winPosition = -1;

        /// <summary>
        /// Step delays for the chase: every step waits Speed, and each of the last ten steps adds
        /// one more Deacelleration (see GetSpeed).
        /// </summary>
        private const int Speed = 20;
        private const int Deacelleration = 40;

        public Game60RespinFeatureProvider(ServiceContainer container) : base(container)
        {
            _root = container.GetService<ISlotGame>().GameNode;
            // The state machine comes from IGameStateMachineProvider, so that provider has to be
            // in the container before this one is built.
            GameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            ReelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            // Every event the listener node processes is passed to ChangeIconsOnReel with its id.
            IResourceEntityListener listenerSwitcher = new NodeListenerWrapper(_root.FindById("listener"));
            listenerSwitcher.EventProcessed += this.ChangeIconsOnReel;

            // The second-strike node gets its game event at the start of every regular or
            // free-spin round.
            GameStateMachine.RegularSpins.Entered += UnloadFeature;
            GameStateMachine.FreeSpins.Entered += UnloadFeature;

            _secondStrikeNode = _root.FindById<Node>("secondStrike");

            CollectItems();
            // Starts true because no chase has been built yet.
            IsFinished = true;

            // UpdateBalance runs on Entering. The chase that later sets the final TotalWin is part
            // of the enter action.
            GameStateMachine.ShortWinLines.Entering += this.UpdateBalance;
            // The existing enter action is kept and runs first; a zero-length empty action is used
            // when there is none. GetFeatureEnterAction is passed as a delegate rather than called
            // now, because the chase depends on the response of whichever spin reaches this state.
            var oldAction = GameStateMachine.ShortWinLines.EnterAction;
            GameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                oldAction ?? new EmptyIntervalAction(0),
                new ReelEngine.Actions.Infra.LazyAction(GetFeatureEnterAction));
        }

        /// <summary>
        /// When feature data exists, sets TotalWin to WinBeforeFeature (0 if that has no value), so
        /// the win shown before the chase excludes the feature part.
        /// </summary>
        private void UpdateBalance()
        {
            if (GameStateMachine.CurrentResponse.AdditionalData != null)
            {
                GameStateMachine.CurrentResponse.TotalWin = ((InternalExtraWinSymbolsSpecGroup)GameStateMachine.CurrentResponse.AdditionalData).WinBeforeFeature ?? 0;
            }
        }

        /// <summary>
        /// Adds a DrawableIndex component holding the feature SymbolId to every animation entity
        /// cached for the cell at reel and line, so that cell draws the feature symbol.
        /// </summary>
        private void DoChange(InternalExtraWinSymbolsSpecGroup featureData, int reel, int line)
        {
            var animationEntities = ReelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line);

            foreach (var entity in animationEntities)
            {
                entity.AddComponent("DrawableIndex", featureData.SymbolId.Value);
            }
        }

        private void ChangeIconsOnReel(string id)
        {
            // Nothing is swapped when AdditionalData is null.
            var featureData = (InternalExtraWinSymbolsSpecGroup)GameStateMachine.CurrentResponse.AdditionalData;
            if (featureData == null)
            {
                return;
            }
            var positions = featureData.Positions;

            if (positions.Any())
            {
                // Only the event with id reel_0 swaps icons, and null entries in Positions are
                // skipped. Each position is a flat index that the engine splits into a reel and a
                // line.
                if (id.Equals("reel_0"))
                {
                    foreach (int? pos in positions)
                    {
                        if (pos.HasValue)
                        {
                            int reel = ReelsEngine.GetReelByPosition(pos.Value);
                            int line = ReelsEngine.GetLineByPosition(pos.Value);
                            DoChange(featureData, reel, line);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills _items with exactly 52 nodes, matching the modulus in CorrectPosition and the
        /// indexes in _itemMap.
        /// </summary>
        private void CollectItems()
        {
            for (int i = 0; i < 52; i++)
            {
                _items.Add(_root.FindById<Node>("item_" + i));
            }
        }

        private void UnloadFeature()
        {
            _secondStrikeNode.StateMachine.SendEvent(new ParamEvent<string>("game"));
        }

        /// <summary>
        /// Builds the whole chase as one sequence. It glows the items of every winning symbol,
        /// pauses, steps a blinking light round the board to the stop item, and shows win or lose
        /// there. With feature data it then fills the second-strike holders and rewrites the
        /// response's win lines and TotalWin. Finally it resets all items. The events fire only
        /// when the sequence plays, but glowing items get their raised DrawOrder at once.
        /// </summary>
        private AbstractIntervalAction BlinkAction()
        {
            IsFinished = false;
            // At the end, every item is restored to this single value, the first item's draw
            // order.
            int oldDrawOrder = _items.First().DrawOrder;
            
            var actions = new List<AbstractIntervalAction>();

            var wins = GameStateMachine.CurrentResponse.WinLines;

            var glowItems = new List<int>();

            var extraWinGroup = (InternalExtraWinSymbolsSpecGroup)GameStateMachine.CurrentResponse.AdditionalData;

            foreach (var win in wins)
            {
                List<int> list;
                // Each win line adds its symbol's item list, so a symbol on two lines adds the
                // same indexes twice.
                _itemMap.TryGetValue(win.SymbolId, out list);
                glowItems.AddRange(list);
            }

            // The body runs once per win line. Each pass draws _winPosition again and adds another
            // set of glow actions, so the position from the last pass is the one used.
            foreach (var win in wins)
            {
                var rnd = new Random();
                if (glowItems == null || !glowItems.Any())
                {
                    return new EmptyIntervalAction(0);
                }
                else
                {
                    // Without feature data the stop is a loss. One of three ranges is drawn by
                    // weight, and CorrectPosition folds the result into 0..51 and moves it off
                    // glowing items. Example with weights 30, 30 and 40: a value of 0.45 is not
                    // below 0.3 but is below 0.6, so the second branch runs.
                    if (extraWinGroup == null)
                    {
                        int maxvalue = 0;
                        foreach (var chance in _stopChances)
                        {
                            maxvalue += chance;
                        }

                        double value = rnd.NextDouble();
                        if (maxvalue > 0 && value < (double)_stopChances[0]/maxvalue)
                        {
                            // Next excludes its upper bound, so this line gives -2..48, the next
                            // branch gives 2..52 and the last gives 0..50, all before
                            // CorrectPosition.
                            _winPosition = rnd.Next(0, _items.Count - 1) - 2;
                            CorrectPosition(glowItems);
                        }
                        else if (maxvalue > 0 && value < (double)(_stopChances[0] + _stopChances[1])/maxvalue)
                        {
                            _winPosition = rnd.Next(0, _items.Count - 1) + 2;
                            CorrectPosition(glowItems);
                        }
                        else
                        {
                            _winPosition = rnd.Next(0, 51);
                            CorrectPosition(glowItems);
                        }
                    }
                    else
                    {
                        // With feature data the chase wins by stopping on an item of the feature
                        // symbol. It picks list index 0 to list.Count - 2, because Next excludes
                        // its upper bound.
                        List<int> list;
                        _itemMap.TryGetValue(extraWinGroup.SymbolId.Value, out list);

                        _winPosition = list[rnd.Next(0, list.Count - 1)];
                    }

                    if (_winPosition < 0)
                    {
                        return new EmptyIntervalAction(0);
                    }

                    foreach (var glowItem in glowItems)
                    {
                        var glowItem1 = glowItem;
                        actions.Add(new FuncIntervalAction(() =>
                                                               {
                                                                   _items[glowItem1].StateMachine.SendEvent(
                                                                       new ParamEvent<string>("glow"));
                                                               }));
                        // DrawOrder is raised while the sequence is built, not when the action
                        // plays, so glowing items draw above the rest for the whole chase.
                        _items[glowItem1].DrawOrder = int.MaxValue;
                    }
                }
            }

            // A pause of 500 before the light starts moving.
            actions.Add(new EmptyIntervalAction(500));

            // The light runs one full lap of 52 steps plus _winPosition more, ending on item
            // _winPosition - 1 (mod 52); the result event then goes to _items[_winPosition].
            // Example: _winPosition 5 gives i = 0..56, and the last j is 56 % 52 = 4.
            for (int i = 0; i < _items.Count + _winPosition; i++)
            {
                // j is declared inside the loop, so each lambda keeps its own value instead of
                // sharing i.
                int j = i % _items.Count;

                actions.Add(new FuncIntervalAction(() =>
                                                   {
                      // The six sound nodes are used in turn, and each is reset to default before
                      // sound is sent.
                      _root.FindById<Node>("blinkSound_" + j % 6).StateMachine.SendEvent(new ParamEvent<string>("default"));
                      _root.FindById<Node>("blinkSound_" + j % 6).StateMachine.SendEvent(new ParamEvent<string>("sound"));
                      _items[j].StateMachine.SendEvent(new ParamEvent<string>("blink"));
                  }));
                actions.Add(new EmptyIntervalAction(GetSpeed(i)));
                // After the step's delay, the item goes back to glow if its symbol won, otherwise
                // to default.
                actions.Add(new FuncIntervalAction(() =>
                             {
                                 if (glowItems.Contains(j))
                                 {
                                     _items[j].StateMachine.SendEvent(new ParamEvent<string>("glow"));
                                 }
                                 else
                                 {
                                     _items[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                                 }
                             }));
            }

            if ((InternalExtraWinSymbolsSpecGroup)GameStateMachine.CurrentResponse.AdditionalData != null)
            {
                actions.Add(new FuncIntervalAction(
                                () => _items[_winPosition].StateMachine.SendEvent(new ParamEvent<string>("win"))));
            }
            else
            {
                actions.Add(new FuncIntervalAction(
                                () => _items[_winPosition].StateMachine.SendEvent(new ParamEvent<string>("lose"))));
            }

            // The wait uses the duration of the stop item's win state enter action, for a loss as
            // well as a win.
            actions.Add(new EmptyIntervalAction(((AbstractIntervalAction) _items[_winPosition].StateMachine.FindStateById("win").EnterAction).Duration));

            if (extraWinGroup != null)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Positions.Count is rounded up to an even number: 3 gives 4, and 4 stays 4.
                    // That many of the ten holders show the feature icon and the rest show none.
                    // holderLines gets line_ with half that count, so 3 positions give line_2.
                    int lastStriked = extraWinGroup.Positions.Count%2 == 0
                        ? extraWinGroup.Positions.Count
                        : extraWinGroup.Positions.Count + 1;

                    for (int i = 0; i < 10; i++)
                    {
                        Node holder = _secondStrikeNode.FindById<Node>("holder_" + i);
                        if (i < lastStriked)
                        {
                            holder.StateMachine.SendEvent(new ParamEvent<string>("icon_" + extraWinGroup.SymbolId));
                        }
                        else
                        {
                            holder.StateMachine.SendEvent(new ParamEvent<string>("none"));
                        }
                    }

                    _secondStrikeNode.StateMachine.SendEvent(new ParamEvent<string>("gameHide"));
                    _secondStrikeNode.FindById<Node>("holderLines").StateMachine.SendEvent(new ParamEvent<string>("line_" + lastStriked/2));

                    IsFinished = true;
                }));

                // Waits as long as the gameHide enter action before the response is rewritten.
                actions.Add(new EmptyIntervalAction(
                                ((AbstractIntervalAction) _secondStrikeNode.StateMachine.FindStateById("gameHide").EnterAction)
                                    .Duration));

                // The response's win lines become the feature's, or an empty list if there are
                // none. When the client property is off, TotalWin is WinBeforeFeature +
                // FeatureWin, or 0 unless both have values. When it is on, TotalWin is FeatureWin
                // alone. Example: 10 before and 5 from the feature give 15 when off and 5 when on.
                actions.Add(new FuncIntervalAction(() =>
                                                               {
                                                                   if (extraWinGroup != null)
                                                                   {
                                                                       GameStateMachine.CurrentResponse.WinLines = extraWinGroup.WinLines ?? new List<Line>();
                                                                       if (!CheckIsFeatureEnabled(Container))
                                                                       {
                                                                           GameStateMachine.CurrentResponse.TotalWin =
                                                                               extraWinGroup.WinBeforeFeature.HasValue && extraWinGroup.FeatureWin.HasValue
                                                                                   ? extraWinGroup.WinBeforeFeature.GetValueOrDefault() + extraWinGroup.FeatureWin.GetValueOrDefault()
                                                                                   : default(double);
                                                                       }
                                                                       else
                                                                       {
                                                                           GameStateMachine.CurrentResponse.TotalWin = extraWinGroup.FeatureWin.GetValueOrDefault();
                                                                       }
                                                                   }
                                                               }));

                actions.Add(
                    new FuncIntervalAction(
                        () => _secondStrikeNode.StateMachine.SendEvent(new ParamEvent<string>("hideToGame"))));
            }

            // The last step runs after a win or a loss: every item returns to default and the
            // saved draw order, and all ten holders are set to none.
            actions.Add(new FuncIntervalAction(() =>
            {
                foreach (var item in _items)
                {
                    item.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    item.DrawOrder = oldDrawOrder;
                }

                for (int i = 0; i < 10; i++)
                {
                    Node holder = _secondStrikeNode.FindById<Node>("holder_" + i);
                    holder.StateMachine.SendEvent(new ParamEvent<string>("none"));
                }
            }));

            return new SequenceIntervalAction(actions);
        }
        
        /// <summary>
        /// Reads features.showSeparateTotalWin.enabled from the client properties, passing false as
        /// the default.
        /// </summary>
        protected bool CheckIsFeatureEnabled(ServiceContainer container)
        {
            const bool defaultValue = false;
            var clientProps = container.GetService<IClientProperties>();
            return clientProps.Get("features.showSeparateTotalWin.enabled", defaultValue);
        }

        /// <summary>
        /// Folds the position into 0..51, then moves forward, wrapping around, past any glowing
        /// item. If all 52 items glow, the search stops after one full lap.
        /// </summary>
        private void CorrectPosition(List<int> positions)
        {
            // Example: -2 becomes 2 and 52 becomes 0; if item 2 glows and item 3 does not, the
            // result is 3.
            _winPosition = Math.Abs(_winPosition);
            _winPosition %= 52;
            for (int tries = 0; tries < 52 && positions.Contains(_winPosition); tries++)
            {
                _winPosition++;
                _winPosition %= 52;
            }
        }

        /// <summary>
        /// Steps before index 42 + _winPosition wait Speed. The last ten steps, ending at 51 +
        /// _winPosition, each add Deacelleration more, giving 20, 60, 100 and so on up to 380 for
        /// the final step.
        /// </summary>
        private int GetSpeed(int position)
        {
            if (position < _items.Count - 10 + _winPosition)
            {
                return Speed;
            }
            return Speed + Deacelleration*(position - (_items.Count - 10 + _winPosition));
        }

        public AbstractAction GetFeatureEnterAction()
        {
            // Only spins with win lines get a chase; otherwise a zero-length action leaves the
            // enter sequence as it was.
            if (GameStateMachine.CurrentResponse.WinLines.Any())
            {
                return new SequenceIntervalAction(BlinkAction());
            }
            return new EmptyIntervalAction(0);
        }
    }
}
