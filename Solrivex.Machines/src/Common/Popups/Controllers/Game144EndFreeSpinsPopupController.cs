/*
 * Shows the end-of-free-spins popup when its listener reports that state, filling in spin count,
 * total win, mode and an optional rebuy offer from the spin response. When a respin round named
 * _respinsName ends while a base free-spin group is still present, closing the first popup opens a
 * second one for the base group, and only the second close resumes the state machine. A rebuy
 * request from the view starts a payment and closes the popup unless it failed or was cancelled,
 * which runs the same close handlers. Sharing of free spins runs on close when enabled.
 */
namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    using System;
    using System.Linq;
    using Solrivex.Common;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Common.Services;
    using Solrivex.Machines.Slots.Common.Popups.Views;
    using System.Threading.Tasks;
    using Pulse;
    using Pulse.Events;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    internal class Game144EndFreeSpinsPopupController : BaseSlotPopupController<Game144EndFreeSpinsPopupView<Game144EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        private IBonusSharer _sharer;
        private SlotSession _slotSession;
        private readonly IPriceFormatter _priceFormatter;
        private bool _useFreespinMode;
        private readonly string[] _baseGameFs;
        private readonly string _respinsName;
        private readonly bool _useViewUpdater;

        public IStateMachineListener StateMachineListener { get; private set; }
        /// <summary>
        /// True only while the follow-up base-group popup is on screen; set after it is shown and
        /// cleared on the next close.
        /// </summary>
        private bool _isSecondShow = false;

        public Game144EndFreeSpinsPopupController(Game144EndFreeSpinsPopupView<Game144EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false, string respinsName = "freeRespin", string[] baseGameFS = null, bool useViewUpdater = false) : base(popupView, container, stopBackgroundSound)
        {
            _respinsName = respinsName;
            // With no base group names given, a group named "free" counts as the base free-spin
            // group.
            baseGameFS ??= new string[] { "free" };
            _baseGameFs = baseGameFS;
            _priceFormatter = container.GetService<IPriceFormatter>();

            // The listener is created here and calls back into ShowPopup; OnClosePopup later reads
            // the state machine through it.
            StateMachineListener = new Game144EndFreeSpinsPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _useViewUpdater = useViewUpdater;

            _slotSession = container.GetService<SlotSession>();

            // Separate close handler that shares the free spins when sharing is enabled in client
            // properties, on every close except the first of two.
            View.Closed += () =>
                           {
                               // OnClosePopup is subscribed earlier, so on the same event it runs
                               // first and this flag already reflects that close. Sharing is
                               // therefore skipped when the first of two popups closes and runs
                               // when the second one closes.
                               var enabled = _clientProperties.Get("sharing.freeSpins.enabled", false);
                               if (enabled && !_isSecondShow)
                               {
                                   _sharer.ShareFreeSpins(_slotSession.GameId);
                               }
                           };
        }

        private void OnClosePopup()
        {
            ISpinResponse response = StateMachineListener.StateMachine.CurrentResponse;
            // A respin round ending with a base group present gets a second popup, and the state
            // machine is deliberately not resumed yet. Trace: first close opens the base-group
            // popup and sets the flag, second close clears it and resumes.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == _respinsName && response.FreeSpinsInfo.FreeSpinGroups.Any(x => _baseGameFs.Contains(x.Name)) && !_isSecondShow)
            {
                ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse, StateMachineListener.StateMachine.PreviousResponse);
                _isSecondShow = true;
            }
            else
            {
                _isSecondShow = false;
                StateMachineListener.StateMachine.Resume();
            }
        }

        /// <summary>
        /// Declared async void, so the listener's call returns at the first await and any exception
        /// there is not seen by the caller. When FreeSpinsInfo is null, the count and win both stay
        /// 0.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            int freeSpinsCount = 0;
            var totalWin = 0.0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // for eth comination Game144->Game146 on gm
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => _baseGameFs.Contains(x.Name)))
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins ?? 0;
                    totalWin = currentResponse.TotalWin;
                }
                else if (currentResponse.FreeSpinsInfo.Name == _respinsName && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => _baseGameFs.Contains(x.Name)))
                {
                    // End of a respin round: the used count of the current respin group is shown,
                    // with the response's TotalWin.
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0;
                    totalWin = currentResponse.TotalWin;
                }
                else
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0;
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
                }
            }

            // Restarted before posting the mode event, so the event is handled by the view's
            // freshly restarted state machine.
            View.RestartStateMachine();
            var state = currentResponse.FreeSpinsInfo?.Name;
            if (_useFreespinMode)
            {
                // for eth comination Game144->Game146 on gm
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && _baseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                {
                    // A switch into a base group is shown as the respin mode.
                    state = _respinsName;
                }

                View.PostEvent(new ParamEvent<string>(state));
            }

            if (_useViewUpdater)
            {
                // The updater is optional; without a registered one this step does nothing.
                var viewUpdater = Container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }

            View.Display();
            View.SetTotalWin(totalWin, true);
            View.SetSpinsWin(freeSpinsCount);

            // The win node is shown only for a positive total, so a round with no win hides it.
            View.SetWinNode(totalWin > 0);

            // Rebuy is hidden by default and enabled below only after the checks pass and the
            // product is cached.
            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                SlotSession session = Container.GetService<SlotSession>();
                
                bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                // The games property is a semicolon-separated id list, so "a;b" gives two ids;
                // when the key is absent, rebuy stays off.
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';'): null;
                // The inline offer needs the feature enabled, this game listed, and popup mode
                // off.
                bool allowPurchaseInBase = isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup;

                if (allowPurchaseInBase)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // Everything after this await, including clearing win lines and setting the
                    // mode, runs only once caching finishes, after ShowPopup has already returned
                    // to the listener.
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();
            var freeSpinsModeProvider = Container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // for eth comination Game144->Game146 on gm
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && _baseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, _respinsName ?? "");
                }
                else
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                }
            }
        }

        private async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            int freeSpinsCount = 0;
            var totalWin = 0.0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // OnClosePopup only calls this after finding a base group, so FirstOrDefault is
                // not null on that path. The popup shows that group's used count and the whole
                // free-spins total win.
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => _baseGameFs.Contains(x.Name)).UsedCount ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }

            View.RestartStateMachine();

            if (_useFreespinMode)
            {
                var state = "free";
                if (currentResponse.FreeSpinsInfo != null)
                {
                    // Falls back to "free" when no base group name is found.
                    state = currentResponse.FreeSpinsInfo.FreeSpinGroups?.FirstOrDefault(x => _baseGameFs.Contains(x.Name))?.Name ?? "free";
                }
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            View.SetTotalWin(totalWin, false);
            View.SetSpinsWin(freeSpinsCount);

            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(false, null);
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                SlotSession session = Container.GetService<SlotSession>();

                bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';') : null;
                bool allowPurchaseInBase = isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup;

                if (allowPurchaseInBase)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);
                    View.SetRebuyState(true, paymentOption);
                }

            }
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();
            var freeSpinsModeProvider = Container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // The follow-up popup always shows the "free" mode, whatever the provider's
                // current mode is.
                View.SetMode(freeSpinsModeProvider.ModePickerId, "free");
            }
        }

        /// <summary>
        /// Bridges the view's ReBuySpins event to the async purchase; the result is discarded.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Try to buy free spins
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            GameStateMachine<ISpinResponse> gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            IReBuyFreeSpinsHandler reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            // Without rebuy info nothing is bought and the popup stays open. SpinCount and Price
            // are read with .Value, so both must be set.
            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
                                                                                gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value,
                                                                                Container, gameStateMachine.CurrentResponse);
                
                // Closing raises Closed, which runs OnClosePopup and then either resumes the state
                // machine or shows the follow-up popup.
                if(status != PaymentStatus.Failed && status != PaymentStatus.Canceled)
                {
                    View.Close();
                }
            }

            return res;
        }
    }
}
