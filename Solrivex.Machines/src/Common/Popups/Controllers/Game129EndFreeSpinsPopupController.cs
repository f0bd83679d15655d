/*
 * Runs the end-of-free-spins popup for a slot game: it shows the round's total win and spin count,
 * may offer a paid rebuy of more spins, and resumes the game state machine when the popup closes.
 * The state machine listener created here supplies the current and previous responses that
 * OnClosePopup reads. When a "freeRespin" response still lists a "free" group, the first close
 * reopens the popup through ShowPopupAfterRespin and sets _isSecondShow, and the next close clears
 * that flag and resumes the machine. A rebuy request from the view runs TryReBuyFreeSpins, which
 * starts a payment and closes the view if the payment is neither canceled nor failed.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using System.Linq;

using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

using Pulse;
using Pulse.Events;

using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

using Solrivex.Common.Network;
using Solrivex.Common;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game129EndFreeSpinsPopupController: BaseSlotPopupController<Game129EndFreeSpinsPopupView<Game129EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        private IBonusSharer _sharer;
        private SlotSession _slotSession;
        private readonly IPriceFormatter _priceFormatter;
        private bool _useFreespinMode;
        /// <summary>
        /// True only between the first and second close of a respin round; OnClosePopup sets it
        /// when it reopens the popup and clears it on the close that resumes the state machine, and
        /// the sharing handler reads it.
        /// </summary>
        private bool _isSecondShow = false;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game129EndFreeSpinsPopupController(Game129EndFreeSpinsPopupView<Game129EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false) : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            // OnClosePopup reaches the current and previous responses, and the Resume call,
            // through this listener's StateMachine.
            StateMachineListener = new Game129EndFreeSpinsPopupMachineListener(container, this);
            // The view's rebuy request goes to the payment flow, and every close goes to
            // OnClosePopup, which either reopens the popup or resumes the game.
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;

            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();

            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
            // Runs on every close except the first close of a two-step respin sequence, so
            // sharing fires once per round when enabled.
            View.Closed += () =>
            {
                var isSharingEnabled = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
                if (isSharingEnabled && !_isSecondShow)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }               
            };
        }

        private void OnClosePopup()
        {
            var currentResponse = StateMachineListener.StateMachine.CurrentResponse;
            // The reopen happens once per round: the response must be named "freeRespin" and
            // contain a "free" group, and the flag stops the second close from coming back here.
            // Every other close clears the flag and hands control back to the state machine.
            if (currentResponse.FreeSpinsInfo?.Name == "freeRespin" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free") && !_isSecondShow)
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
        /// async void, so exceptions are not observed by callers. The popup is displayed and filled
        /// with its total and spin count before the product caching await; the mode is set
        /// after the rebuy offer resolves.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // Three sources for the figures: a switch into the "free" group takes the spin
                // count from the previous response's TotalFreeSpins and the response TotalWin; a
                // "freeRespin" with a "free" group takes the current group's UsedCount and the
                // response TotalWin; anything else uses the current group's UsedCount and the
                // free-spins TotalWin. With no FreeSpinsInfo both stay 0, so SetWinNode later gets
                // false.
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free")
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                    totalWin = currentResponse.TotalWin;
                }
                else if (currentResponse.FreeSpinsInfo.Name == "freeRespin" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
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
            var state = currentResponse.FreeSpinsInfo?.Name;
            // The state is posted to the view only in freespin mode, and a switch into "free" is
            // shown as "freeRespin". For example, Event "groupSwitched" with Name "free" posts
            // "freeRespin", while Name "freeRespin" posts itself.
            if (_useFreespinMode)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free")
                {
                    state = "freeRespin";
                }
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            // Outside freespin mode the state is just FreeSpinsInfo.Name, so the flag passed to
            // SetTotalWin then follows the response name alone.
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
            // Rebuy is hidden on each show and is turned on only after the payment product is
            // cached.
            View.SetRebuyState(false, null);
            if(currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                
                var isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                // The rebuy is offered only if the feature is enabled, isPopup is off, and the
                // games key exists and lists the session's GameId. The value is split on ';', so
                // "a;b" allows the games "a" and "b". A missing key gives null and no offer.
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // The lines after this await, which clear the win lines and set the mode, run
                    // only once caching finishes. When no rebuy is offered they run straight away.
                    await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(true, option);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            // Mode is set only when the provider is registered, and it mirrors the state chosen
            // above: a switch into "free" shows "freeRespin"; otherwise it shows the provider's
            // current mode, or an empty string when it has none.
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free")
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
            var freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // On the second show the figures come from the "free" group's UsedCount and the
                // free-spins TotalWin, not from the current respin group.
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free").UsedCount.GetValueOrDefault();
                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }

            View.RestartStateMachine();
            if (_useFreespinMode)
            {
                // Unlike ShowPopup, both the posted state and the mode below are fixed to "free",
                // and the total is always shown with the flag off.
                var state = "free";
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            View.SetTotalWin(totalWin, false);
            
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(false, null);
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();

                var isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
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
        /// Lets the view's ReBuySpins event start the awaitable rebuy; the returned result is not
        /// used.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }
        /// <summary>
        /// Reads the rebuy details from the game state machine's current response at call time,
        /// passing its spin count and price to the payment handler. The view closes on any status
        /// other than Canceled or Failed. The returned ReBuyFreeSpinsResult is created here and not
        /// filled in.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            IReBuyFreeSpinsHandler reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if(_gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(_gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, _gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, _gameStateMachine.CurrentResponse);
                if(status != PaymentStatus.Canceled && status != PaymentStatus.Failed)
                {
                    View.Close();
                }
            }
            return res;
        }
    }
}
