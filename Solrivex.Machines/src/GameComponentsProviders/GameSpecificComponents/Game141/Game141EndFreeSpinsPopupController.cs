/*
 * Drives the popup shown when free spins end. The listener calls ShowPopup on entering that state,
 * and ShowPopup restarts and fills the view with the total win and spin count, may enable rebuy,
 * and clears the response's win lines and positions. When the view raises its rebuy event, the
 * payment handler runs, and any status other than completed or probably completed closes the view.
 * Each raise of the view's Closed event runs DoShare, which may share the result and then resumes
 * the state machine held by this controller's own listener.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    public class Game141EndFreeSpinsPopupController : 
        BaseSlotPopupController<EndFreeSpinsPopupView<IEndFreeSpinsPopupController>>, 
        IStateMachineListenerController, 
        IEndFreeSpinsPopupController
    {
        private IClientProperties _clientProperties;
        /// <summary>
        /// When set, ShowPopup posts the current free spins group name to the view as an event
        /// before displaying it.
        /// </summary>
        private bool _useFreespinMode;
        private IBonusSharer _sharer;
        private readonly IPriceFormatter _priceFormatter;
        private SlotSession _slotSession;

        public IStateMachineListener StateMachineListener { get; set; }
        /// <summary>
        /// When set, ShowPopup asks the container's IFreeSpinsPopupViewUpdater, if one is
        /// registered, to adjust the view before Display.
        /// </summary>
        private bool _useViewUpdater;

        public Game141EndFreeSpinsPopupController(
            EndFreeSpinsPopupView<IEndFreeSpinsPopupController> popupView, 
            ServiceContainer container,
            bool stopBackgroundSound, 
            bool useFreespinMode = false,
            bool useViewUpdater = false)
            : base(popupView, container,stopBackgroundSound)
        {
            _useViewUpdater = useViewUpdater;
            _priceFormatter = container.GetService<IPriceFormatter>();
            // The listener gets this controller so its end-free-spins-popup hook can call
            // ShowPopup, and DoShare later resumes through this same listener's StateMachine.
            StateMachineListener = new Game141EndFreeSpinsPopupMachineListener(container, this);
            // The rebuy event starts the payment flow through an async void handler, so the view
            // does not wait for the result.
            popupView.ReBuySpins += WaitForReBuy;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();

            // Resuming the state machine is tied to this event, so the popup must close for play
            // to continue.
            View.Closed += async () => await DoShare();
        }

        protected virtual async Task DoShare()
        {
            // False is the fallback value, so sharing happens only when the property is set to
            // true.
            var isSharingEnabled = _clientProperties.Get("sharing.freeSpins.enabled", false);
            // When sharing is on, the resume waits until sharing finishes; if ShareFreeSpins
            // throws, the game still resumes.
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
        /// The counts default to 0 when FreeSpinsInfo is null.
        /// </summary>
        public async void ShowPopup(ReelEngine.NetAPI.ISpinResponse currentResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;

            if (currentResponse.FreeSpinsInfo != null)
            {
                // Null values inside FreeSpinsInfo also fall back to 0.
                freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }

            // The view's state machine is restarted before any event is posted or the view is
            // displayed, so each showing starts from the same state.
            View.RestartStateMachine();
            if (_useFreespinMode && currentResponse.FreeSpinsInfo != null)
            {
                var state = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                View.PostEvent(new Pulse.Events.ParamEvent<string>(state));
            }
            
            if (_useViewUpdater)
            {
                var viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }
           
            View.Display();
            View.SetWinNode(totalWin > 0);
            // Rebuy starts off and is switched on below only when every rebuy condition holds.
            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                // The value is split on semicolons, and GameId must equal one entry exactly. For
                // example, "12;141" gives two entries, and a missing key leaves games null, so the
                // check below fails.
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';')
                    : null;

                // The rebuy shown inside this popup needs the feature on, this game listed, and
                // isPopup false.
                if (isFeatureEnabled
                    && games != null
                    && games.Length > 0
                    && games.Contains(session.GameId) 
                    && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo?.PaymentOption;
                    // The product for the payment option is cached before the rebuy state is set.
                    // ConfigureAwait(true) continues on the captured context before the view is
                    // touched.
                    await _priceFormatter.ProductCache
                        .CacheProduct(false, paymentOption.ProviderProductId)
                        .ConfigureAwait(true);
                    View.SetRebuyState(true, paymentOption);
                }
            }
            
            // These run after the rebuy await, so when rebuy applies, the totals appear only once
            // caching has finished.
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            // The clears act on the response object itself, so anything that reads this response
            // later sees no win lines or positions.
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // A null CurrentMode is passed as an empty string.
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
            }
        }

        async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            GameStateMachine<ReelEngine.NetAPI.ISpinResponse> gameStateMachine =
                Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            IReBuyFreeSpinsHandler reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();

            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                // SpinCount and Price are read with .Value, so both must be set whenever
                // FreeSpinReBuyInfo is present.
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
                    gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, gameStateMachine.CurrentResponse);
                
                // A completed or probably completed payment keeps the popup open; any other status
                // closes it.
                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }

            return res;
        }
    }
}
