/*
 * Shows the end-of-free-spins summary with its spin count, total win, optional rebuy offer and
 * mode, and controls when the state machine resumes. The listener forwards the end-popup state to
 * ShowPopup. When a "freeRespin" round that still holds a "free" group ends, closing the first
 * popup calls ShowPopupAfterRespin for a second summary of the "free" group. Only closing that
 * second popup resumes the machine, and _isSecondShow, which tracks which show is open, also gates
 * free spins sharing. The view's ReBuySpins event runs a payment through IReBuyFreeSpinsHandler
 * and closes the popup if the payment does not complete.
 */
using System;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game114EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game114EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game114EndFreeSpinsPopupMachineListener(ServiceContainer container, Game114EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        /// <summary>
        /// The state machine calls this when it enters the end-free-spins-popup state.
        /// </summary>
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }
    }

    internal class Game114EndFreeSpinsPopupController : BaseSlotPopupController<Game114EndFreeSpinsPopupView<Game114EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        private IBonusSharer _sharer;
        private SlotSession _slotSession;
        private readonly IPriceFormatter _priceFormatter;
        private bool _useFreespinMode;

        public IStateMachineListener StateMachineListener { get; private set; }

        /// <summary>
        /// True only while the second, after-respin summary is open: the first close sets it and
        /// the close of the second clears it.
        /// </summary>
        private bool _isSecondShow = false;

        public Game114EndFreeSpinsPopupController(Game114EndFreeSpinsPopupView<Game114EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false) : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            StateMachineListener = new Game114EndFreeSpinsPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
            // This handler is added after OnClosePopup, so sharing is offered after the second
            // show or Resume has already run; the close that only leads to the second show skips
            // it.
            View.Closed += () =>
            {
                bool enable = _clientProperties.Get("sharing.freeSpins.enabled", false);
                if (enable && !_isSecondShow)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

        void OnClosePopup()
        {
            // For a "freeRespin" response with a "free" group and the flag false, the popup is
            // shown a second time, the flag becomes true and the machine stays paused. Closing
            // that second show finds the flag true, clears it and resumes. Any other response
            // resumes on the first close.
            var response = StateMachineListener.StateMachine.CurrentResponse;
            if (response.FreeSpinsInfo?.Name == "freeRespin"
                && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free")
                && !_isSecondShow)
            {
                // ShowPopupAfterRespin runs synchronously up to its first await, so the flag below
                // is set after the second popup is already displayed, but possibly before its
                // price fetch finishes.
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
        /// async void: the caller does not wait for the price fetch.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Both values stay 0 when FreeSpinsInfo is null, so the popup shows zero spins and no
            // win node.
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo  != null)
            {
                // On a groupSwitched into "free", the count is the previous response's
                // TotalFreeSpins and the win is the whole response's TotalWin.
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched"
                    && currentResponse.FreeSpinsInfo.Name == "free")
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                    totalWin = currentResponse.TotalWin;
                }
                else if(currentResponse.FreeSpinsInfo.Name == "freeRespin"
                        && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
                    totalWin = currentResponse.TotalWin;
                }
                else
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                }
            }
            View.RestartStateMachine();
            // The state starts as the raw FreeSpinsInfo name. Only in freespin mode is a
            // groupSwitched into "free" renamed "freeRespin" and the state posted to the view;
            // otherwise the check below compares the raw name.
            var state = currentResponse.FreeSpinsInfo?.Name;
            if (_useFreespinMode)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched"
                    && currentResponse.FreeSpinsInfo.Name == "free")
                {
                    state = "freeRespin";
                }
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            // Only a "freeRespin" state passes true to SetTotalWin.
            if (state == "freeRespin")
            {
                View.SetTotalWin(totalWin, true);
            }
            else
            {
                View.SetTotalWin(totalWin);
            }
            
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            // Rebuy is turned off first, so it stays hidden unless every check below passes.
            View.SetRebuyState(false, null);
            // Request free spin reBuy price
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                SlotSession session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                // The games list is a ';'-separated property, so "g1;g2" gives ["g1","g2"], and a
                // missing key gives null, which disables rebuy. The offer needs the feature
                // enabled, the session's game id in the list and isPopup false.
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';') : null;
                if (isFeatureEnabled && games != null && games.Length != 0 && games.Contains(session.GameId) && isPopup == false)
                {
                    var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // The popup is already on screen, and rebuy appears only once the product is
                    // cached. Because this method is async void, clearing the win lines and
                    // setting the mode below also wait for this fetch.
                    await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(true, option);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            // The mode picker gets "freeRespin" on a groupSwitched into "free", otherwise the
            // provider's current mode, with a null mode passed as an empty string. Without a
            // provider no mode is set.
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched"
                    && currentResponse.FreeSpinsInfo.Name == "free")
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, "freeRespin");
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
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // Only OnClosePopup calls this, and only after it checks that a "free" group
                // exists, so FirstOrDefault finds one. The count is that group's used spins and
                // the win is the FreeSpinsInfo total.
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free").UsedCount.GetValueOrDefault();
                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }
            View.RestartStateMachine();
            // The second show always uses the "free" state and mode, whatever name the response
            // carries.
            if (_useFreespinMode)
            {
                var state = "free";
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(false, null);
            // Request free spin reBuy price
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                SlotSession session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';') : null;
                if (isFeatureEnabled && games != null && games.Length != 0 && games.Contains(session.GameId) && isPopup == false)
                {
                    var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(true, option);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, "free");
            }
        }

        /// <summary>
        /// This async void adapter lets the view's ReBuySpins event, which takes no result, start
        /// the awaitable rebuy.
        /// </summary>
        async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }


        /// <summary>
        /// Reads the state machine's current response when the player asks to rebuy, and with no
        /// rebuy info nothing is charged. SpinCount and Price are read with .Value, so both must
        /// have values. Any status other than Completed or ProbablyCompleted closes the popup,
        /// while on success the popup stays open.
        /// </summary>
        protected virtual async System.Threading.Tasks.Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var response = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();

            if(response.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyHandeler.StartPaymentOperation(response.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, response.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, response.CurrentResponse);
                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }

            // Every path returns a freshly created ReBuyFreeSpinsResult.
            return res;
        }
    }
}
