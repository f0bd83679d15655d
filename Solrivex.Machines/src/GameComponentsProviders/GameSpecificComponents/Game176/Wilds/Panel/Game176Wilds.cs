/*
 * Keeps a strip of collected wilds, filled from the last holder index downward, and drives it from
 * spin results. Game176WildsPanel holds a first-in-first-out queue of elements and maps queue
 * offsets onto holder indices counted back from the last holder. It returns animation actions for
 * adding and consuming wilds, and redraws the whole strip after each consumption.
 * Game176WildsPanelController hooks into game state enter actions: it clears the panel when spins
 * start and when features end, and adds a triple-feature element for one free-spins variant. On
 * stop or after a collapse round it builds fly-then-add actions from the response's chest groups
 * and appends them to the bang action provider's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel
{
    public class Game176WildsPanel : IGame176WildsPanel
    {
        private readonly IGame176WildsPanelResources _resources;
        /// <summary>
        /// The front element is consumed next and occupies the highest holder indices. Each element
        /// covers Size holders, so the sum of sizes is the number of filled holders.
        /// </summary>
        private readonly Queue<WildsQueueElement> _wildsQueue = new Queue<WildsQueueElement>();

        public Game176WildsPanel(ServiceContainer serviceContainer)
        {
            _resources = serviceContainer.GetService<IGame176WildsPanelResources>();

            // All holders start shadowed; RenderItem lifts the shadow on the holders an element
            // covers, and Rerender recomputes shadows for the whole strip.
            for (int position = 0; position < _resources.HolderCount; position++)
            {
                _resources.EmptyPlace(position).Shadow = true;
            }
        }

        private int TotalSize => _wildsQueue.Sum(wild => wild.Size);

        /// <summary>
        /// Holder index the next single wild lands on. Example: 6 holders with one triple element
        /// queued (size 3) gives 6 - 3 - 1 = 2; a full strip gives -1.
        /// </summary>
        public int NextPositionToPlace => _resources.HolderCount - TotalSize - 1;

        public int NextPositionToUse
        {
            get
            {
                // Peek throws InvalidOperationException on an empty queue, so the queue must hold
                // an element before this is read. A triple element's usable holder moves down one
                // index per usage: 3 left gives HolderCount - 1, 2 gives HolderCount - 2, 1 gives
                // HolderCount - 3, and any other count falls back to the last holder.
                var firstElement = _wildsQueue.Peek();
                if (!firstElement.IsTripleFeature)
                    return _resources.HolderCount - 1;
                switch (firstElement.UsagesLeft)
                {
                    case 1:
                        return _resources.HolderCount - 3;
                    case 2:
                        return _resources.HolderCount - 2;
                    case 3:
                        return _resources.HolderCount - 1;
                }

                return _resources.HolderCount - 1;
            }
        }

        /// <summary>
        /// Checks Count first, so unlike NextPositionToUse this is readable on an empty queue.
        /// </summary>
        public bool ActiveTripleFeature => _wildsQueue.Count > 0 && _wildsQueue.Peek().IsTripleFeature;

        public int TripleFeatureUsagesLeft => ActiveTripleFeature ? _wildsQueue.Peek().UsagesLeft : 0;

        /// <summary>
        /// The new element goes at the queue offset equal to the current TotalSize, just below the
        /// holders already filled. A single wild is switched to default1 at once and an empty
        /// action is returned. A triple is placed with no state set, and the returned action plays
        /// anim and then default1 on its icon holder.
        /// </summary>
        public AbstractAction Enqueue(int wildId)
        {
            var position = TotalSize;
            var element = new WildsQueueElement(wildId);
            _wildsQueue.Enqueue(element);
            RenderItem(element, position, !element.IsTripleFeature);

            if (element.IsTripleFeature)
            {
                // Same index RenderItem put the triple icon on, HolderCount - position - 1 - 2.
                // Example: 6 holders and an empty queue give 3, the lowest of holders 3 to 5.
                var centerPosition = _resources.HolderCount - position - 3;
                var centerHolder = _resources.FeatureHolder(centerPosition).Icon;
                return new SequenceAction(
                    new ChangeStateAndWaitDurationAction(centerHolder, "anim"),
                    new ChangeStateAction(centerHolder, "default1")
                );
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Converts a queue offset to a holder index counted back from the last holder. It returns
        /// the element's size so Rerender can advance the offset. A triple covers three holders,
        /// and its icon sits on the lowest of them.
        /// </summary>
        private int RenderItem(WildsQueueElement element, int position, bool setToDefault = true)
        {
            int realPosition = _resources.HolderCount - position - 1;
            Node icon;
            if (element.IsTripleFeature)
            {
                realPosition -= 2;
                for (int i = 0; i < 3; i++)
                {
                    _resources.FeatureHolder(realPosition + i).EmptyPlace.Shadow = false;
                }

                icon = _resources.LoadIcon(69);
            }
            else
            {
                _resources.FeatureHolder(realPosition).EmptyPlace.Shadow = false;
                icon = _resources.LoadIcon(element.WildId);
            }

            _resources.FeatureHolder(realPosition).Icon = icon;
            if (setToDefault)
                icon.StateMachine.SwitchToState("default1");
            return element.Size;
        }

        /// <summary>
        /// Clears every icon and places the queue again from offset 0, which shifts the remaining
        /// elements up to the end holders once a front element is gone. The root goes back to
        /// default, ending any _used state played before. Shadows are then set from TotalSize: with
        /// 6 holders and 2 filled, indices 0 to 3 are shadowed and 4 to 5 are not.
        /// </summary>
        private void Rerender()
        {
            ResetView();
            int position = 0;
            foreach (WildsQueueElement element in _wildsQueue)
            {
                position += RenderItem(element, position);
            }

            _resources.Root.StateMachine.SwitchToState("default");
            int holderCount = _resources.HolderCount;
            int totalSize = TotalSize;
            for (int i = 0; i < holderCount; i++)
            {
                _resources.EmptyPlace(i).Shadow = i < holderCount - totalSize;
            }
        }


        public AbstractAction Dequeue()
        {
            // Peek runs when Dequeue is called, so the queue must not be empty then. The new usage
            // count and whether the element leaves are also fixed here, not when the sequence
            // runs.
            var elementToRemove = _wildsQueue.Peek();
            int newUsagesLeft = elementToRemove.UsagesLeft - 1;
            bool willBeRemoved = newUsagesLeft <= 0;

            // Runs first so that the rerender at the end of the sequence already sees the reduced
            // count or shortened queue.
            FuncIntervalAction decreaseLeftUsages = new FuncIntervalAction(() =>
            {
                elementToRemove.UsagesLeft = newUsagesLeft;
                if (willBeRemoved)
                {
                    _wildsQueue.Dequeue();
                }
            });

            // The root's state-and-wait action is built only when this step is reached. A triple
            // plays 69_used only on its last usage and nothing on earlier ones; a single plays the
            // _used state for its own id.
            LazyAction pullWildIntervalAction = new LazyAction(() =>
            {
                if (elementToRemove.IsTripleFeature)
                {
                    return willBeRemoved
                        ? _resources.Root.SwitchStateAndWait(string.Format("{0}_used", 69))
                        : new EmptyIntervalAction(0);
                }

                return _resources.Root.SwitchStateAndWait(string.Format("{0}_used", elementToRemove.WildId));
            });


            var rerender = new FuncIntervalAction(Rerender);

            return new SequenceAction(
                decreaseLeftUsages,
                pullWildIntervalAction,
                rerender
            );
        }

        /// <summary>
        /// Only icons are cleared; holder shadows keep their current values.
        /// </summary>
        private void ResetView()
        {
            for (int i = 0; i < _resources.HolderCount; i++)
            {
                _resources.FeatureHolder(i).Icon = null;
            }
        }

        /// <summary>
        /// Empties the queue and removes the icons, but does not restore shadows; the next Rerender
        /// recomputes them.
        /// </summary>
        public void Reset()
        {
            ResetView();
            _wildsQueue.Clear();
        }

        /// <summary>
        /// Size and UsagesLeft both start at 3 for id 69 and at 1 for any other id. Size is fixed
        /// in the constructor, so changing WildId later does not resize the element.
        /// </summary>
        private class WildsQueueElement
        {
            public WildsQueueElement(int wildId)
            {
                WildId = wildId;
                Size = IsTripleFeature ? 3 : 1;
                UsagesLeft = IsTripleFeature ? 3 : 1;
            }

            public int WildId { get; set; }

            public bool IsTripleFeature
            {
                get => WildId == 69;
            }

            public int Size { get; }

            public int UsagesLeft { get; set; }
        }
    }

    public class Game176WildsPanelController
    {
        private readonly IBangActionProvider _bangActionProvider;
        private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;
        private readonly Game176ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IGame176WildsPanel _wildsPanel;
        private readonly IGame176CreditWild _creditWild;
        private readonly IGame176AdvanceWild _advanceWild;
        private readonly ISoundPlayer _soundPlayer;

        public Game176WildsPanelController(ServiceContainer serviceContainer)
        {
            _wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
            // The provided machine must be a Game176ExtendedGameStateMachine<ISpinResponse>; for
            // any other type the as cast gives null, which CreateSubscriptions then dereferences.
            _gameStateMachine =
                serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine as
                    Game176ExtendedGameStateMachine<ISpinResponse>;
            _wildsPanel = serviceContainer.GetService<IGame176WildsPanel>();
            _creditWild = serviceContainer.GetService<IGame176CreditWild>();
            _advanceWild = serviceContainer.GetService<IGame176AdvanceWild>();
            _bangActionProvider = serviceContainer.GetService<IBangActionProvider>();
            _soundPlayer = serviceContainer.GetService<ISoundPlayer>();

            CreateSubscriptions();
        }


        /// <summary>
        /// Each enter action is replaced by a sequence around the one set at this moment. Putting
        /// the new step first or last decides whether it runs before or after the state's own work.
        /// </summary>
        private void CreateSubscriptions()
        {
            _gameStateMachine.EndFeatures.EnterAction = new SequenceAction(
                _gameStateMachine.EndFeatures.EnterAction,
                new FuncIntervalAction(ResetWilds)
            );

            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                new FuncIntervalAction(ResetWilds),
                _gameStateMachine.RegularSpins.EnterAction
            );

            // FreeSpins is wrapped twice, so entering it runs the reset, the original action and
            // then the triple step. FreeSpinsRecovery gets only the triple step, so the panel is
            // not cleared on recovery.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new FuncIntervalAction(ResetWilds),
                _gameStateMachine.FreeSpins.EnterAction
            );

            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpins.EnterAction,
                new LazyAction(AddTripleFeatureWild)
            );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(AddTripleFeatureWild)
            );


            // Base-spin wilds are collected before the Stop state's own action runs.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new FuncIntervalAction(AddWildsFromBaseSpin),
                _gameStateMachine.Stop.EnterAction
            );


            _gameStateMachine.EndCollapseState.EnterAction = new SequenceAction(
                _gameStateMachine.EndCollapseState.EnterAction,
                new FuncIntervalAction(AddWildsFromCollapseRound)
            );

            _gameStateMachine.EndFeature.EnterAction = new SequenceAction(
                _gameStateMachine.EndFeature.EnterAction,
                new FuncIntervalAction(AddWildsFromCollapseRound)
            );
        }

        private void ResetWilds()
        {
            _wildsPanel.Reset();
        }

        /// <summary>
        /// Produces one action per collected chest item: feature chests first, then credit, then
        /// advance. A collect_chips sound is appended only when there is at least one item. Only
        /// the first group of each type is used, and a null list yields an empty list.
        /// </summary>
        private List<AbstractAction> AddWilds(IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            var result = new List<AbstractAction>();

            if (specialSymbolGroups == null)
            {
                return result;
            }

            var featureChestGroup = specialSymbolGroups.FirstOrDefault(group =>
                group.Type == "FeatureChests" && group.PreviousPositions != null && group.Positions != null);
            if (featureChestGroup != null)
            {
                result.AddRange(AddFeatureWilds(featureChestGroup));
            }

            var creditGroup =
                specialSymbolGroups.FirstOrDefault(group => group.Type == "CreditsChest" && group.Positions != null);
            if (creditGroup != null)
            {
                result.AddRange(AddCreditWild(creditGroup));
            }

            var advanceGroup =
                specialSymbolGroups.FirstOrDefault(group => group.Type == "AdvanceChest" && group.Positions != null);
            if (advanceGroup != null)
            {
                result.AddRange(AddAdvanceWild(advanceGroup));
            }


            if (result.Count > 0)
            {
                result.Add(_soundPlayer.PlayAfterStop("collect_chips"));
            }

            return result;
        }

        /// <summary>
        /// Adds the triple element only when the current free spins are named FG3; a null response
        /// or info gives an empty action. The enqueue is deferred until the step runs.
        /// </summary>
        private AbstractAction AddTripleFeatureWild()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response?.FreeSpinsInfo?.Name == "FG3")
            {
                return new LazyAction(() => _wildsPanel.Enqueue(69));
            }

            return new EmptyIntervalAction(0);
        }

        private List<AbstractAction> AddFeatureWilds(SpecialSymbolGroup featureChestGroup)
        {
            List<AbstractAction> result = new List<AbstractAction>();
            // Each landing stop in Positions is paired with a wild id from the tail of
            // PreviousPositions. With 5 previous and 2 current entries, startIndex is 3 and the
            // pairs are (0,3) and (1,4).
            int startIndex = featureChestGroup.PreviousPositions.Count - featureChestGroup.Positions.Count;
            // Targets are computed up front and stepped down by one per wild, because each Enqueue
            // runs only after its fly ends and TotalSize has not grown yet. Example: 6 holders
            // with 1 filled gives targets 4 and then 3, which is where Enqueue will draw them.
            int nextPlace = _wildsPanel.NextPositionToPlace;

            for (int i = 0; i < featureChestGroup.Positions.Count; i++)
            {
                var placeToFly = nextPlace;
                var positionStop = featureChestGroup.Positions[i].Value;
                var wildId = featureChestGroup.PreviousPositions[i + startIndex].Value;

                var flyAction = _wildFlyActionProvider.CollectWildAction(positionStop, placeToFly, wildId);

                var setupWildAction = new LazyAction(
                    () => _wildsPanel.Enqueue(wildId)
                );

                result.Add(new SequenceAction(
                    flyAction,
                    setupWildAction)
                );

                nextPlace = placeToFly - 1;
            }

            return result;
        }

        /// <summary>
        /// Each advance stop flies to its holder and then calls Create, which loads and places the
        /// icon again for every stop.
        /// </summary>
        private List<AbstractAction> AddAdvanceWild(SpecialSymbolGroup advance)
        {
            List<AbstractAction> result = new List<AbstractAction>();
            foreach (var positionStop in advance.Positions)
            {
                var flyAction = _wildFlyActionProvider.CollectAdvanceWildAction(positionStop.Value);

                var setupWildAction = new FuncIntervalAction(
                    _advanceWild.Create
                );

                result.Add(new SequenceAction(
                    flyAction,
                    setupWildAction)
                );
            }

            return result;
        }

        /// <summary>
        /// PositionsWin is indexed in step with Positions, so it needs at least as many entries.
        /// The fly shows the amount for each stop, but the holder gets the group's TotalJackPotWin.
        /// Create or update is chosen when the step runs: if no credit wild exists yet, the first
        /// stop to land creates it and later ones overwrite the value.
        /// </summary>
        private List<AbstractAction> AddCreditWild(SpecialSymbolGroup creditWildsGroup)
        {
            var result = new List<AbstractAction>();
            for (var i = 0; i < creditWildsGroup.Positions.Count; i++)
            {
                var positionStop = creditWildsGroup.Positions[i].Value;
                var creditWinAmount = creditWildsGroup.PositionsWin[i].Value;

                var flyAction = _wildFlyActionProvider.CollectCreditWildAction(positionStop, creditWinAmount);

                var lazyAction = new LazyAction(() =>
                {
                    if (_creditWild.Exists)
                    {
                        return new FuncIntervalAction(() =>
                            _creditWild.Value = creditWildsGroup.TotalJackPotWin.Value
                        );
                    }

                    return new FuncIntervalAction(() =>
                        _creditWild.Create(creditWildsGroup.TotalJackPotWin.Value)
                    );
                });

                result.Add(new SequenceAction(flyAction, lazyAction));
            }

            return result;
        }

        private void AddWildsFromBaseSpin()
        {
            // The actions are appended to the bang provider's list rather than returned; AddWilds
            // copes with a null group list.
            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
            _bangActionProvider.Actions.AddRange(AddWilds(specialGroups));
        }

        private void AddWildsFromCollapseRound()
        {
            var collapsingRound = GetCollapsingRound();
            if (collapsingRound == null)
                return;
            _bangActionProvider.Actions.AddRange(AddWilds(collapsingRound.SpecialSymbolGroups));
        }

        /// <summary>
        /// CollapsingCounter counts from 1, so a counter of 1 selects Groups[0]. AdditionalData
        /// must be an InternalCollapsingSpecGroup. Returns null when the counter runs past the end
        /// of the list.
        /// </summary>
        private InternalCollapsingRound GetCollapsingRound()
        {
            var response = _gameStateMachine.CurrentResponse;
            var specSymbGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            var indexOfCurrentGroup = specSymbGroup.CollapsingCounter - 1;
            if (indexOfCurrentGroup >= specSymbGroup.Groups.Count)
                return null;
            return specSymbGroup.Groups[indexOfCurrentGroup];
        }
    }
}
