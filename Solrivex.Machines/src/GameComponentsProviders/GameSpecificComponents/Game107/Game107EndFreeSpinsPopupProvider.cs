/*
 * Shows game 107's summary popup at the end of a free-spins or respin round and decides when the
 * game's state machine may continue. The listener passes the end-of-free-spins popup state to the
 * controller's ShowPopup, which fills the view from the current and previous spin responses and
 * can offer a paid rebuy of spins. When the view closes, OnClosePopup either shows a second popup
 * for a free group still pending after a respin round, or resumes the state machine. The
 * _isSecondShow flag links those two closes and also gates sharing.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    /// <summary>
    /// Forwards only the end-of-free-spins popup state to the controller that created it, passing
    /// both responses on unchanged.
    /// </summary>
    internal class Game107EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game107EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game107EndFreeSpinsPopupMachineListener(ServiceContainer container, Game107EndFreeSpinsPopupController endFreeSpinsPopupController)
            : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }
    }

    /// <summary>
    /// The state machine is resumed only from OnClosePopup, so the game waits in this state until
    /// the view reports a close that is not followed by a second popup.
    /// </summary>
    class Game107EndFreeSpinsPopupController : BaseSlotPopupController<Game107EndFreeSpinsPopupView<Game107EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;

        private IBonusSharer _sharer;
        private SlotSession _slotSession;
        public IStateMachineListener StateMachineListener { get; private set; }
        private readonly IPriceFormatter _priceFormatter;

        /// <summary>
        /// True between the two closes of the respin-then-free sequence: set once the second popup
        /// is shown, cleared on the close that resumes the state machine.
        /// </summary>
        private bool _isSecondShow = false;

        /// <summary>
        /// When set, each popup posts its state name to the view as a ParamEvent before it
        /// displays.
        /// </summary>
        bool _useFreespinMode;

        public Game107EndFreeSpinsPopupController(Game107EndFreeSpinsPopupView<Game107EndFreeSpinsPopupController> popupView, 
            ServiceContainer container,
            bool stopBackgroundSound,
            bool useFreespinMode = false)
            : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            StateMachineListener = new Game107EndFreeSpinsPopupMachineListener(container, this);

            // Rebuy presses go through WaitForReBuy and closes through OnClosePopup; both are
            // bound once for the controller's lifetime.
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;
            _useFreespinMode = useFreespinMode;

            _clientProperties = container.GetService<IClientProperties>();

            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();

            // Sharing is bound to every close except the close of the first popup in the
            // respin-then-free sequence. It is also bound to the close after a rebuy payment,
            // which TryReBuyFreeSpins closes the view for.
            View.Closed += () => {
                // Read on every close with false passed as the fallback, so sharing is off unless
                // the client properties turn it on.
                var shareFsonfreSpinsEnabled = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
                if (shareFsonfreSpinsEnabled && !_isSecondShow)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

        private void OnClosePopup()
        {
            // The second-popup case is a finished freeRespin round that still lists a group named
            // free. On the first close this shows that group's summary and leaves the state
            // machine waiting. On the next close _isSecondShow is true, so the else branch runs.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x=>x.Name=="free") && !_isSecondShow)
            {
                ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse,
                    StateMachineListener.StateMachine.PreviousResponse);
                _isSecondShow = true;
            }
            else
            {
                _isSecondShow = false;
                StateMachineListener.StateMachine.Resume();
            }           
        }

        /// <summary>
        /// Entry point from the listener. It is async void, so callers can't tell when the await
        /// below finishes. When the rebuy offer is shown, everything after that await runs late,
        /// including clearing win lines and setting the mode.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;

            // Both numbers stay 0 without free-spins info. A switch into the free group takes the
            // count from the previous response's total and the win from this spin. A freeRespin
            // round with a free group listed takes the current group's used count and this spin's
            // win. Any other round takes the used count and the free-spins total win.
            if (currentResponse.FreeSpinsInfo != null)
            {
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" &&
                    currentResponse.FreeSpinsInfo.Name == "free")
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                    totalWin = currentResponse.TotalWin;
                }
                else if (currentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                         currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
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

            // A SpinType group replaces the free-spins name with a prefix plus that group's
            // SubType. With name freeRespin and SubType A the state becomes respinA; with name
            // free it becomes freeA.
            var state = currentResponse.FreeSpinsInfo?.Name;
            if (currentResponse.SpecialSymbolGroups != null && currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
            {
                string name = currentResponse.FreeSpinsInfo?.Name == "free" ? "free" : "respin";
                state = name + currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SpinType").SubType;
            }

            if (_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            // The match is case-sensitive, so a raw freeRespin name with no SpinType group takes
            // the else branch. Only rebuilt names starting with respin pass true.
            if (state?.Contains("respin") == true)
            {
                View.SetTotalWin(totalWin, true);
            }
            else
            {
                View.SetTotalWin(totalWin);
            }

            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);

            // Resets rebuy ui
            View.SetRebuyState(false, null);

            // The offer appears only when the response has rebuy info, the feature flag is on,
            // isPopup is off and the game id is an exact entry of the semicolon-separated list.
            // For example, g1;g107 splits into [g1, g107]. The product is cached before the view
            // receives the payment option.
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled
                    && games != null
                    && games.Length > 0
                    && games.Contains(session.GameId)
                    && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            // Win lines and positions are cleared on the response object itself, so later readers
            // of this response see none.
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();

            // A switch into the free group forces the freeRespin mode. Otherwise the provider's
            // current mode is used, or an empty string when it has none.
            if (freeSpinsModeProvider != null)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" &&
                    currentResponse.FreeSpinsInfo.Name == "free")
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, "freeRespin");
                }
                else
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                }
               
            }
        }

        /// <summary>
        /// Called only from OnClosePopup after a free group was confirmed, so FirstOrDefault finds
        /// it. It always reports that group's used count and the free-spins total win, and always
        /// uses the free state and mode.
        /// </summary>
        private async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;

            if (currentResponse.FreeSpinsInfo != null)
            {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x=>x.Name=="free")
                        .UsedCount.GetValueOrDefault();
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }

            View.RestartStateMachine();

            if (_useFreespinMode)
            {
                string state = "free";
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);

            // Resets rebuy ui
            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled
                    && games != null
                    && games.Length > 0
                    && games.Contains(session.GameId)
                    && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);
                    View.SetRebuyState(true, paymentOption);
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
        /// Lets the view's parameterless event start the asynchronous rebuy; the result is
        /// discarded.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Reads rebuy info from the game state machine's current response. SpinCount and Price
        /// must both hold values, since Value throws on an empty nullable. Only a status other than
        /// Canceled or Completed closes the view, and that close runs the usual close handlers. The
        /// result returned is always a new default instance.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            ReBuyFreeSpinsResult res = new ReBuyFreeSpinsResult();
            if (stateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
                     stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, stateMachine.CurrentResponse);
                if (status != PaymentStatus.Canceled && status != PaymentStatus.Completed)
                {
                    View.Close();
                }
               
            }
            return res;

        }

    }

    class Game107EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game107EndFreeSpinsPopupView<Game107EndFreeSpinsPopupController> _view;
        public Node Holder => PopupScene;
        public Game107EndFreeSpinsPopupView<Game107EndFreeSpinsPopupController> View => _view;

        public Game107EndFreeSpinsPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false,
            bool useFreespinMode = false,
            bool closeOnAnimFinished = false)
            : base(container,
                contentManager,
                sceneName)
        {
            
            // The view is built on RootScene and PopupScene once the base constructor has run; one
            // controller is made for it.
            _view = new Game107EndFreeSpinsPopupView<Game107EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);

            Game107EndFreeSpinsPopupController popupController = new Game107EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);

            Controllers.Add(popupController);
        }
    }
}
