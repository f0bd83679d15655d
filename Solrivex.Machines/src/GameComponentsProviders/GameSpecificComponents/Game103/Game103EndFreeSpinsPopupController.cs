/*
 * Shows the Game103 end-of-free-spins summary and hands control back to the game state machine
 * when it closes. ShowPopup fills the view from the current and previous spin responses. Closing
 * the view runs OnClosePopup. For a "hot" round that also holds a "Game" group, that first close
 * shows a second summary through ShowPopupAfterHotSpins instead of resuming the machine.
 * _isSecondShow is the state shared by these paths and the sharing handler, so such a round
 * resumes and shares only on its second close. A rebuy request from the view goes through
 * WaitForReBuy to TryReBuyFreeSpins, which closes the popup unless the payment completed.
 */
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    internal class Game103EndFreeSpinsPopupController : BaseSlotPopupController<Game103EndFreeSpinsPopupView<Game103EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        private bool _useFreespinMode;
        private IBonusSharer _sharer;
        private readonly IPriceFormatter _priceFormatter;
        private SlotSession _slotSession;
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        public IStateMachineListener StateMachineListener { get; private set; }

        /// <summary>
        /// True only between the first and second close of a hot round with a "Game" group.
        /// OnClosePopup sets it after opening the second summary and clears it on the next close.
        /// </summary>
        private bool _isSecondShow = false;

        public Game103EndFreeSpinsPopupController(Game103EndFreeSpinsPopupView<Game103EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false)
            : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The listener's StateMachine is what OnClosePopup reads and resumes;
            // _gameStateMachine is read only by ShowPopup, for the previous response.
            StateMachineListener = new Game103EndFreeSpinsPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
            // Subscribed ahead of the sharing handler below, and event handlers run in
            // subscription order, so _isSecondShow already holds its new value when that handler
            // reads it.
            popupView.Closed += OnClosePopup;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();

            // Runs on every close of the view except the close after the first of two
            // summaries, so sharing fires once in one round.
            View.Closed += () =>
            {
                var isSharingEnabled = _clientProperties.Get("sharing.freeSpins.enabled", false);
                if (isSharingEnabled && !_isSecondShow)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

private void OnClosePopup()
        {
            var currentResponse = StateMachineListener.StateMachine.CurrentResponse;
            // A response whose FreeSpinsInfo name contains "hot" and which has a group named with
            // "Game" shows a second summary on its first close; the second close fails the
            // !_isSecondShow test and resumes. A null FreeSpinsInfo goes straight to resuming.
            if (currentResponse.FreeSpinsInfo?.Name.Contains("hot") == true && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x =>x.Name.Contains("Game")) && !_isSecondShow)
            {
                ShowPopupAfterHotSpins(StateMachineListener.StateMachine.CurrentResponse, StateMachineListener.StateMachine.PreviousResponse);
                _isSecondShow = true;
            }
            else
            {
                _isSecondShow = false;
                // The state machine stays paused across both summaries of a hot round and resumes
                // only here.
                StateMachineListener.StateMachine.Resume();
            }
        }


        /// <summary>
        /// Fills and displays the summary for currentResponse; with no FreeSpinsInfo it shows zero
        /// spins and zero win. Being async void, callers cannot await the rebuy product caching
        /// below.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse)
        {
            var prevResponse = _gameStateMachine.PreviousResponse;
            var freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // In a "Game" round the count is the spins used in the current group, not the
                // round's total.
                if (currentResponse.FreeSpinsInfo.Name.Contains("Game"))
                {

                    freeSpinsCount = (currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault());
                }
                else
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                }

                // A HotShotTotalWin special group replaces TotalWin in two cases: a "Game" round
                // after a "hot" previous response, or a "hot" round whose event is "finished". Its
                // TotalJackPotWin is shown, with a missing value counting as 0.
                if (currentResponse.FreeSpinsInfo.Name.Contains("Game") && prevResponse.FreeSpinsInfo.Name.Contains("hot") && currentResponse.SpecialSymbolGroups != null && currentResponse.SpecialSymbolGroups.Any(x => x.Type == "HotShotTotalWin"))
                    totalWin = (double)currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "HotShotTotalWin").TotalJackPotWin.GetValueOrDefault();

                else if (currentResponse.FreeSpinsInfo.Name.Contains("hot") && currentResponse.FreeSpinsInfo.Event =="finished" && currentResponse.SpecialSymbolGroups != null && currentResponse.SpecialSymbolGroups.Any(x => x.Type == "HotShotTotalWin"))
                    totalWin = (double)currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "HotShotTotalWin").TotalJackPotWin.GetValueOrDefault();
                else
                {
                    totalWin = (double)currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                }
            }

            View.RestartStateMachine();
            if (_useFreespinMode && currentResponse.FreeSpinsInfo != null)
            {
                var state = currentResponse.FreeSpinsInfo.Name;
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);

            View.SetWinNode(totalWin > 0);
            // Rebuy starts hidden and is switched on only after its product is cached, so the
            // option never appears before the product is in the cache.
            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();

                bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                // The games key holds ';'-separated game ids: "a;b" splits into ["a","b"], and
                // rebuy applies only when the session's GameId equals one exactly. A missing key
                // leaves games null, which disables rebuy, as do a disabled feature or isPopup
                // being true.
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;

                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo?.PaymentOption;

                    // ConfigureAwait(true) resumes on the captured context, so the view calls and
                    // win clearing after it run there; when this branch is taken they wait for the
                    // caching to finish.
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId).ConfigureAwait(true);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
            }
        }

        /// <summary>
        /// Second summary of a hot round, opened from OnClosePopup. It reads the first group whose
        /// name contains "Game", whose existence OnClosePopup has checked, and shows that group's
        /// UsedCount with the round's TotalWin rather than any HotShotTotalWin value.
        /// </summary>
        public async void ShowPopupAfterHotSpins(ISpinResponse currentResponse, ISpinResponse prevResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;
            var fsGroup = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name.Contains("Game"));
            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = fsGroup.UsedCount.GetValueOrDefault(); 
                totalWin = (double)currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }

            View.RestartStateMachine();
            // Unlike ShowPopup, the event here and the mode below use the group's name, not the
            // round name or the provider's CurrentMode, and the event does not depend on
            // FreeSpinsInfo.
            if (_useFreespinMode)
            {
                var state = fsGroup.Name;
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);

            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();

                bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;

                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo?.PaymentOption;

                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId).ConfigureAwait(true);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, fsGroup.Name ?? "");
            }
        }

        /// <summary>
        /// Bridges the view's ReBuySpins event to the task-based method; the returned result is
        /// discarded.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Attempts to perform RebuyFreeSpins operation.
        /// Displays payment popup and waits until response is handled
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();

            // Returned as constructed; the payment status only decides whether the view closes.
            var res = new ReBuyFreeSpinsResult();

            // Without rebuy info nothing happens and the popup stays open.
            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(
                                                    gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
                                                    gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value,
                                                    Container, gameStateMachine.CurrentResponse);

                // A completed or probably completed payment keeps the popup open; any other status
                // closes it.
                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    // Closing raises Closed, so OnClosePopup then shows the second summary or
                    // resumes the state machine.
                    View.Close();
                }
            }

            return res;
        }
    }
}
