/*
 * Wraps the game state machine so that each spin's toolbar prizes, reel win totals, epic-win popup
 * and free-spin prizes are collected in a fixed order. The constructor takes its services from the
 * container and at once replaces the ShortWinLines and RegularSpins enter actions with lazy
 * builders that run the original action together with the collect steps; it also appends a balance
 * lock to Stop. GetBaseAction is the shared first step: it clears the feature's running win,
 * collects the non-free-spin prizes, then writes the API totals back onto the current response.
 * Each prize animation comes from IGame174CollectFeature through CollectItems, which groups
 * consecutive prizes by type and staggers credit prizes.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Prizes;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Collect
{
    internal class Game174CollectController
    {
        private readonly ServiceContainer _container;
        private readonly IGame174CollectFeature _collectFeature;
        private readonly IGame174Api _api;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        
        private readonly ManualEpicWinPopupProvider _epicWinControllerProvider;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ITotalWinControllerProvider _totalWinControllerProvider;

        private ITotalWinController totalWinController => _totalWinControllerProvider.Controller;
        
        private ManualEpicWinPopupController epicWinPopupController => _epicWinControllerProvider.GetController();
        private SpinViewController spinViewController => _container.GetService<SpinViewController>();

        /// <summary>
        /// Base pause unit: the full value after a toolbar collect and after reel wins, half before
        /// a big-win popup, and double as the AddTotalWin duration.
        /// </summary>
        private readonly int _collectDelay;
        
        private int? _creditAnimDuration;
        /// <summary>
        /// The first read loads "feature.scene" into the slot, takes the duration of its "anim"
        /// state and removes the scene again if it was attached; later reads return the cached
        /// value, so the scene is loaded only once.
        /// </summary>
        private int creditAnimDuration
        {
            get
            {
                if (_creditAnimDuration != null)
                {
                    return _creditAnimDuration.Value;
                }

                var flyActionHelper = new FlyActionHelper(_container);
                var scene = flyActionHelper.LoadSceneToSlot("feature.scene");
                _creditAnimDuration = scene.GetStateDuration("anim");

                if (scene.Parent != null)
                {
                    flyActionHelper.RemoveCreatedSceneFromSlot(scene);
                }
                
                return _creditAnimDuration.Value;
            }
        }

        /// <summary>
        /// True only for free-spin responses whose event is not "started", so the spin that
        /// triggers free spins is handled as a base-game spin; it chooses TotalFsWin over TotalWin.
        /// </summary>
        private bool duringFreeSpins => _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started";

        public Game174CollectController(ServiceContainer container)
        {
            _container = container;
            _collectFeature = container.GetService<IGame174CollectFeature>();
            _api = container.GetService<IGame174Api>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _epicWinControllerProvider = container.GetService<EpicWinPopupProvider>() as ManualEpicWinPopupProvider;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _totalWinControllerProvider = container.GetService<ITotalWinControllerProvider>();
            _collectDelay = container.GetService<Resources.Interfaces.IGame174ResourceValues>().CollectDelay;
            
            // Subscribing in the constructor means a second instance on the same state machine
            // would wrap the already wrapped enter actions again.
            CreateSubsriptions();
        }

        public void CreateSubsriptions()
        {           
            // The original enter actions are captured before they are replaced; reading them
            // inside the lambdas would return the new lazy wrappers and recurse.
            var shortWinLinesEnter = _gameStateMachine.ShortWinLines.EnterAction;
            var regularSpinsEnter = _gameStateMachine.RegularSpins.EnterAction;

            // The lambda only runs when the state is entered, so the branch in OnShortWinLines or
            // OnRegularSpins is chosen from that spin's response and prizes, not from the values
            // present at construction.
            _gameStateMachine.ShortWinLines.EnterAction = new LazyAction(() => OnShortWinLines(shortWinLinesEnter));
            _gameStateMachine.RegularSpins.EnterAction = new LazyAction(() => OnRegularSpins(regularSpinsEnter));

            // Stop keeps its existing enter action first and then locks the balance; the collect
            // sequences call ResumeUpdate once their win animations have been queued.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new FuncIntervalAction(() => _balanceUpdater.LockBalance(0))
            );
        }
        

        /// <summary>
        /// hasPrizes is evaluated once, when the action is built. The order matters: Reset clears
        /// the last shown prize win so the first credit starts a fresh total, then the toolbar is
        /// collected, then the response totals are overwritten. For example, if only "default_icon"
        /// prizes are active, the collect and the trailing delay are both empty.
        /// </summary>
        public AbstractAction GetBaseAction()
        {
            var activePrizes = _api.GetActivePrizes();

            // A list that holds only free_spins prizes still counts here, so the delay runs even
            // though CollectToolbar filters those prizes out.
            var hasPrizes = activePrizes.Any(prize => prize.Type != "default_icon");

            return new SequenceAction(
                new FuncIntervalAction(_collectFeature.Reset),
                hasPrizes ? CollectToolbar() : new EmptyIntervalAction(),
                new FuncIntervalAction(RestoreOriginalValues),
                new EmptyIntervalAction(hasPrizes ? _collectDelay : 0)
            );
        }

        /// <summary>
        /// Changes only free-spin or autospin wins. Everything runs strictly in sequence: base
        /// collect, the original win lines, the total-win display, the epic popup, free-spin
        /// prizes, and finally balance resume. Any other spin gets the original action unchanged.
        /// </summary>
        private AbstractAction OnShortWinLines(AbstractAction winlineAction){
            
            if (_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.IsAutoSpins)
            {
                return new SequenceAction(
                    GetBaseAction(),
                    new SequenceAction(
                        winlineAction,
                        CollectWinLines(),
                        new LazyAction(() => epicWinPopupController.BuildPopupAction(_gameStateMachine.CurrentResponse)),
                        CollectFreeSpins(),
                        new FuncIntervalAction(() => _balanceUpdater.ResumeUpdate())
                    )
                );
            }

            return winlineAction;
        }

        /// <summary>
        /// Free-spin responses pass through untouched. A base spin with no active prizes restores
        /// the totals, resumes the balance, and runs the win lines, total display and popup in
        /// parallel.
        /// </summary>
        private AbstractAction OnRegularSpins(AbstractAction winlineAction)
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return winlineAction;
            }

            var activePrizes = _api.GetActivePrizes();

            // Unlike GetBaseAction, this count includes "default_icon" prizes, so those still take
            // the full prize path below.
            var hasPrizes = activePrizes.Count > 0;

            if (!hasPrizes)
            {
                return new SequenceAction(  
                    new FuncIntervalAction(RestoreOriginalValues),
                    new FuncIntervalAction(() => _balanceUpdater.ResumeUpdate()),
                    new ParallelAction(
                        winlineAction,
                        CollectWinLines(),
                        new LazyAction(() => epicWinPopupController.BuildPopupAction(_gameStateMachine.CurrentResponse))
                    )
                );
            }

            var hasCreditPrizes     = activePrizes.Any(prize => prize.Type != "default_icon");
            
            // The spin button is locked only when a non-default prize is being collected. It is
            // unlocked after the popup and balance resume, but before the free-spin prizes run.
            // Empty actions keep the sequence the same shape either way.
            var disableSpinBeforeCollect = hasCreditPrizes ? new FuncIntervalAction(() => spinViewController.DisableSpinButton(invisible: false)) : (AbstractAction) new EmptyIntervalAction();
            var enableSpinAfterCollect = hasCreditPrizes ? new FuncIntervalAction(() => spinViewController.EnableSpins()) : (AbstractAction) new EmptyIntervalAction();

            // IsBigWin is checked when the action runs, not when it is built; a big win waits half
            // the delay (1000 gives 500) before the popup.
            var epicWinAction = new LazyAction(() => {
                if (epicWinPopupController.IsBigWin)
                {
                    return new SequenceAction(new EmptyIntervalAction(_collectDelay/2), epicWinPopupController.BuildPopupAction(_gameStateMachine.CurrentResponse));
                }

                return new EmptyIntervalAction();
            });

            // A null reel win counts as 0, so the second wait is skipped unless the reels paid
            // more than 0.1.
            var totalReelsWin = _api.TotaReelsWin ?? 0;
            var shouldWaitAfterWinLines = totalReelsWin > 0.1;

            // The original win-line action plays in parallel with a delayed chain, so the reel
            // total is shown one delay after the toolbar collect ends, and free-spin prizes are
            // collected last.
            return new SequenceAction(
                disableSpinBeforeCollect,
                GetBaseAction(),
                new ParallelAction(
                    winlineAction,
                    new SequenceAction(
                        new EmptyIntervalAction(_collectDelay),
                        CollectWinLines(),
                        new EmptyIntervalAction(shouldWaitAfterWinLines ? _collectDelay : 0), // не ждем если нет выиграша с строк, чтобы не уронить партишн с PostWinCollect
                        epicWinAction,
                        new FuncIntervalAction(() => _balanceUpdater.ResumeUpdate()),
                        enableSpinAfterCollect,
                        CollectFreeSpins()
                    )
                )
            );
        }

        /// <summary>
        /// Merges only adjacent prizes of the same type and keeps their order. For example, credit,
        /// credit, mult, credit gives (credit, 2), (mult, 1), (credit, 1). An empty list gives an
        /// empty result.
        /// </summary>
        private List<(string type, List<Game174Prize> prizes)> GroupByType(List<Game174Prize> prizes)
        {
            var result = new List<(string type, List<Game174Prize> prizes)>();

            if (prizes.Count == 0) return result;

            string currentType = prizes[0].Type;
            var currentGroup = new List<Game174Prize> { prizes[0] };

            for (int i = 1; i < prizes.Count; i++)
            {
                if (prizes[i].Type == currentType)
                {
                    currentGroup.Add(prizes[i]);
                }
                else
                {
                    result.Add((currentType, currentGroup));
                    currentType = prizes[i].Type;
                    currentGroup = new List<Game174Prize> { prizes[i] };
                }
            }
            result.Add((currentType, currentGroup));

            return result;
        }

        /// <summary>
        /// Groups play one after another. Inside a "credit" group the prizes start in parallel but
        /// at staggered offsets so their flights overlap; every other group plays its prizes
        /// strictly in sequence.
        /// </summary>
        private AbstractAction CollectItems(List<Game174Prize> items)
        {
            var grouped = GroupByType(items);            

            var collectActions = new List<AbstractAction>();
            foreach (var group in grouped)
            {
                if (group.type == "credit")
                {
                    var actions = new List<AbstractAction>();
                    for (int i = 0; i < group.prizes.Count; i++)
                    {
                        var act = _collectFeature.CollectItem(group.prizes[i]);
                        // Prize i waits i*d minus 40% of d, truncated to int. With d = 1000 the
                        // starts are 0, 600, 1600 and 2600. The first credit after the first prize
                        // triggers the one-time scene load in creditAnimDuration.
                        var action = i == 0 ? act : new SequenceAction(new EmptyIntervalAction(i * creditAnimDuration - (int)(creditAnimDuration*0.4)), act);
                        actions.Add(action);
                    }

                    collectActions.Add(new ParallelAction(actions));
                }
                else
                {
                    var actions = new List<AbstractAction>();
                    foreach (var prize in group.prizes)
                    {
                        actions.Add(_collectFeature.CollectItem(prize));
                    }
                    collectActions.Add(new SequenceAction(actions));
                }
            }

            // Reached only for an empty input, because GroupByType returns at least one group for
            // any non-empty list.
            if (collectActions.Count == 0)
            {
                return new EmptyIntervalAction();
            }

            return new SequenceAction(collectActions);
        }

        /// <summary>
        /// free_spins prizes are left out here; CollectFreeSpins collects them at the end of the
        /// win sequences.
        /// </summary>
        private AbstractAction CollectToolbar()
        {
            return CollectItems(_api.GetActivePrizes().Where(prize => prize.Type != "free_spins").ToList());
        }

        private AbstractAction CollectFreeSpins()
        {
            return CollectItems(_api.GetActivePrizes().Where(prize => prize.Type == "free_spins").ToList());
        }

        /// <summary>
        /// The totals are read when this method builds the actions, not when they run. A total
        /// under 1 shows nothing. In free spins the animated amount is the reel win plus the
        /// toolbar win, otherwise the reel win alone. When reels paid more than 0.1, AddTotalWin
        /// runs over two delays followed by a one-delay pause; ShowTotalWin then runs over 600.
        /// </summary>
        private AbstractAction CollectWinLines()
        {
            var totalWin = duringFreeSpins ? _api.TotalFsWin ?? 0 : _api.TotalWin ?? 0;

            if (totalWin < 1d)
            {
                return new EmptyIntervalAction();
            }

            var totalReelsWin = _api.TotaReelsWin ?? 0;
            var totalToolbarWin = _api.TotalToolbarWin ?? 0;

            var currentWin = duringFreeSpins ? totalReelsWin + totalToolbarWin : totalReelsWin;
            
            var shouldWaitAfterWinLines = totalReelsWin > 0.1;

            var actions = new List<AbstractAction>();
            
            if (shouldWaitAfterWinLines)
            {
                actions.Add(new FuncIntervalAction(() => totalWinController.AddTotalWin(totalWin, currentWin, _collectDelay * 2)));
                actions.Add(new EmptyIntervalAction(_collectDelay));    
            }
            
            actions.Add(new FuncIntervalAction(() => {
                if (totalWin < 1d)
                {
                    return;
                }
                totalWinController.ShowTotalWin(totalWin, 600);
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Writes the API total onto the response (FreeSpinsInfo.TotalWin during free spins,
        /// TotalWin otherwise), so later steps that read the response see the same value the
        /// toolbar flow used.
        /// </summary>
        private void RestoreOriginalValues()
        {
            var totalWin = duringFreeSpins ? _api.TotalFsWin ?? 0 : _api.TotalWin ?? 0;
            
            if (duringFreeSpins)
            {
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin = totalWin;
            }
            else
            {
                _gameStateMachine.CurrentResponse.TotalWin = totalWin;
            }
        }
        
    }
}
