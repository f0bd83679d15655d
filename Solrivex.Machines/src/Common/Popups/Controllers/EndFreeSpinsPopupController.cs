/*
 * Shows the end of free spins popup and holds back the state machine until the popup closes. The
 * listener calls ShowPopup when the state machine enters the end popup state. ShowPopup fills in
 * totals, an optional mode state and the rebuy offer, then clears the response's win lines and win
 * positions. Every close runs DoShare, which may share the result and then resumes the state
 * machine. The view's rebuy event starts a payment and closes the view unless the payment is
 * completed or failed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Events;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    public class EndFreeSpinsPopupController : BaseSlotPopupController<EndFreeSpinsPopupView<IEndFreeSpinsPopupController>>, IStateMachineListenerController, IEndFreeSpinsPopupController
    {
        private Solrivex.Common.Services.IClientProperties _clientProperties;
        private bool _useFreespinMode;
        private IBonusSharer _sharer;
        private readonly IPriceFormatter _priceFormatter;
        private SlotSession _slotSession;
        private bool _useViewUpdater;

        public IStateMachineListener StateMachineListener { get; set; }

        public EndFreeSpinsPopupController(EndFreeSpinsPopupView<IEndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false, bool useViewUpdater = false)
            : base(popupView, container, stopBackgroundSound)
        {
            _useViewUpdater = useViewUpdater;
            _priceFormatter = container.GetService<IPriceFormatter>();

            StateMachineListener = new EndFreeSpinsPopupMachineListener(container, this);

            popupView.ReBuySpins += WaitForReBuy;

            _useFreespinMode = useFreespinMode;

            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
            // Resume is called inside DoShare, so on every close it runs only after any sharing
            // attempt has finished.
            View.Closed += async () => await DoShare();
        }

        protected virtual async Task DoShare()
        {
            // Sharing stays off unless the client property enables it. Any exception from sharing
            // is swallowed, so Resume below is still reached.
            var isSharingEnabled = _clientProperties.Get("sharing.freeSpins.enabled", false);

            if (isSharingEnabled)
            {
                try
                {
                    await _sharer.ShareFreeSpins(_slotSession.GameId);
                }
                catch (Exception)
                {
                }
            }
            StateMachineListener.StateMachine.Resume();
        }

        /// <summary>
        /// Because this is async void, callers cannot await it, and the view is already displayed
        /// before the rebuy product has finished caching.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse)
        {
            // When FreeSpinsInfo is absent, the popup shows 0 spins and a 0.0 win, and the win
            // node below is hidden.
            var freeSpinsCount = 0;
            var totalWin = 0.0;

            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }

            View.RestartStateMachine();

            if (_useFreespinMode && currentResponse.FreeSpinsInfo != null)
            {
                // In mode builds the state name is posted only when FreeSpinsInfo is present.
                var state = currentResponse.FreeSpinsInfo.Name;
                View.PostEvent(new ParamEvent<string>(state));
            }

            if (_useViewUpdater)
            {
                var viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }

            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);

            View.SetWinNode(totalWin > 0);

            // Rebuy is hidden by default and enabled below only when every condition holds.
            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
              var session = Container.GetService<SlotSession>();
              var isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
              var isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
              var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                  ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';')
                  : null;

                // The inline offer needs the feature enabled, this game's id listed in the
                // semicolon-separated games property, and isPopup false. A list "a;b" matches
                // GameId "b". A missing games key leaves the offer hidden.
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption =currentResponse
                      .FreeSpinReBuyInfo?.PaymentOption;
                    // The product is cached before the rebuy state is shown. ConfigureAwait(true)
                    // continues on the captured context, so the view update below runs there.
                    await (_priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId).ConfigureAwait(true));
                 
                    View.SetRebuyState(true, paymentOption);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();

            // Without a mode provider the mode is left unset; a null current mode is passed on as
            // an empty string.
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
            }
        }

        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Always returns a new default result, whatever the payment outcome. A response without
        /// rebuy info makes no payment call.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var gameStateMachineProv = Container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameStateMachineProv.GameStateMachine;

            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();

            var res = new ReBuyFreeSpinsResult();

            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, gameStateMachine.CurrentResponse);

                // Completed or Failed leave the popup open; any other status closes it, and the
                // Closed handler then runs DoShare and Resume.
                if (status != PaymentStatus.Completed && status != PaymentStatus.Failed)
                    View.Close();
            }

            return res;
        }
    }
}
