/*
 * Runs the nine-slot prize toolbar. It fills the slots from IGame174Api, switches the toolbar
 * between "default" and "fs" looks, and marks slots collected as reels stop. Hooks on several game
 * states keep these steps in order. Entering Accelerate clears the cached prizes and the collected
 * counter. Entering WaitAccelerationComplete refetches the prizes and animates each slot to its
 * new prize. Each stopped reel then marks one more slot collected for each symbol 11 it shows. The
 * _isFreeSpins flag stops the free-spins and regular transitions from redrawing twice.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Prizes;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game174Toolbar : IGame174Toolbar
    {
        private List<Game174Prize> _toolbarPrizes;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IGame174ToolbarResources _resources;
        private readonly IGame174Api _prizeHelper;
        private readonly ReelsEngine _reelsEngine;

        /// <summary>
        /// A null or empty cache is refetched from IGame174Api on access. Setting it to null
        /// therefore makes the next read pull fresh prizes.
        /// </summary>
        private List<Game174Prize> toolbarPrizes
        {
            get
            {
                if(_toolbarPrizes == null || _toolbarPrizes.Count == 0)
                {
                    _toolbarPrizes = _prizeHelper.GetCurrentPrizes();
                }

                return _toolbarPrizes;
            }
            set => _toolbarPrizes = value;
        }

        
        private bool _isFreeSpins;
        /// <summary>
        /// Starts at -1 so that the first pre-increment in CollectToolbarPrizes gives slot 0.
        /// </summary>
        private int _lastActivatedPrizeIndex = -1;

        public Game174Toolbar(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            _resources = container.GetService<IGame174ToolbarResources>();
            _prizeHelper = container.GetService<IGame174Api>();

            // BeginGame draws and sets the toolbar state straight away. The action it returns is
            // not run.
            BeginGame();
            CreateSubscriptions();
        }

        public AbstractAction Reset()
        {
            toolbarPrizes = null;
            _lastActivatedPrizeIndex = -1;

            return new EmptyIntervalAction(0);
        }

        private AbstractAction BeginGame()
        {
            DrawToolbarPrizes();
            
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return BeginFreeSpins();
            }

            return BeginRegularGame();
        }

        private void CreateSubscriptions()
        {
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpins.EnterAction,
                new LazyAction(BeginFreeSpins)
            );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(BeginFreeSpins)
            );

            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpins.EnterAction,
                new LazyAction(BeginRegularGame)
            );

            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                _gameStateMachine.RegularSpins.EnterAction,
                new LazyAction(BeginRegularGame)
            );

            // Entering Accelerate drops the cached prizes and the counter. Collecting therefore
            // starts again at slot 0, and the next prize read refetches.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                _gameStateMachine.Accelerate.EnterAction,
                new LazyAction(Reset)
            );

            // Placed before the state's existing entry action, so the slots change while
            // acceleration completes.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(SwitchToolbarPrizes),
                _gameStateMachine.WaitAccelerationComplete.EnterAction
            );

            // Collecting runs per stopped reel, driven by the reels engine rather than by a state
            // entry.
            _reelsEngine.ReelStoped += CollectToolbarPrizes;
        }

        private AbstractAction BeginRegularGame()
        {
            // The guard means repeated entries into regular-game states redraw only on a change
            // out of free spins.
            if (_isFreeSpins)
            {
                DrawToolbarPrizes();
                _resources.Toolbar.StateMachine.SwitchToState("default");
                _isFreeSpins = false;
            }
            
            return new EmptyIntervalAction(0);
        }

        private AbstractAction BeginFreeSpins()
        {
            if (!_isFreeSpins)
            {
                DrawToolbarPrizes();
                _resources.Toolbar.StateMachine.SwitchToState("fs");
                _isFreeSpins = true;
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The slot shows its prize type. Amounts are set only for "free_spins", "credit" and
        /// "mult"; other types keep their previous counts. Passing updateState false keeps the
        /// slot's current state, as in the middle of the change animation.
        /// </summary>
        public void DrawToolbarPrize(int index, bool updateState = true, string itemState = "uncollected")
        {
            Game174Prize prize = toolbarPrizes[index];
            string state = prize.Type;
            Game174ToolbarItem item = _resources.ToolbarItems[index];

            item.Prize = prize.Type;

            if (updateState)
            {
                item.State = itemState;
            }

            switch (state)
            {
                case "free_spins":
                    item.FreeSpinCount = prize.Amount;
                    break;
                case "credit":
                    item.CreditCount = prize.Amount;
                    break;
                case "mult":
                    item.MultiplierCount = prize.Amount;
                    break;
            }
        }

        public void DrawToolbarPrizes()
        {
            // Drawing is skipped unless exactly nine prizes are available, matching the nine
            // toolbar items.
            if (toolbarPrizes.Count != 9)
            {
                return;
            }

            for (int i = 0; i < 9; i++)
            {
                DrawToolbarPrize(i);
            }
        }

        private AbstractAction SwitchToolbarPrizes()
        {
            if (toolbarPrizes.Count != 9)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            for (int i = 0; i < 9; i++)
            {
                Game174ToolbarItem item = _resources.ToolbarItems[i];
                
                // Example: a "change" state lasting 900 ms swaps the shown prize at 300 ms while
                // keeping the state. After 900 ms the prize is redrawn with the state reset to
                // "uncollected". All nine slots run in parallel.
                int duration = item.Node.GetStateDuration("change");
                // A copy per iteration, so each deferred draw uses its own slot index and not the
                // loop's final value.
                int iClosured = i;

                var parallelAction = new ParallelAction(
                    item.Node.SwitchStateAndWait("change"),
                    new SequenceAction(
                        new EmptyIntervalAction(duration/3),
                        new FuncIntervalAction(() => DrawToolbarPrize(iClosured, false), doActionOnEnd: true)));

                var drawAction = new FuncIntervalAction(() => DrawToolbarPrize(iClosured), doActionOnEnd: true);

                actions.Add(new SequenceAction(parallelAction, drawAction));
            }

            return new ParallelAction(actions);
        }

        private void CollectToolbarPrizes(int reelIndex)
        {
            List<int> _symbols = _gameStateMachine.CurrentResponse.ViewReels[reelIndex];
            for (int i = 0; i < _symbols.Count; i++)
            {
                // Example: with the counter at -1, a reel showing symbol 11 twice collects slots 0
                // and 1. From the tenth occurrence on, the counter keeps rising but no slot is
                // touched.
                if(_symbols[i] == 11)
                {
                    int itemIndex = ++_lastActivatedPrizeIndex;
                    if(itemIndex >= 9)
                    {
                        continue;
                    }

                    CollectToolbarItemPrize(itemIndex);
                }
            }
        }

        private void CollectToolbarItemPrize(int itemIndex)
        {
            Game174ToolbarItem item =  _resources.ToolbarItems[itemIndex];
            item.State = "collected";
            // Plays the collect sound for this slot exclusively. Slot indexes of 5 and above share
            // the last sound.
            _resources.Sounds.Play(itemIndex, true);
        }
    }
}
