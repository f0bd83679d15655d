/*
 * Drives the end-of-free-spins popup: it reads the spin count and total win from a spin response,
 * pushes them into the view, can enable a paid rebuy of spins, and resumes the game state machine
 * when the view closes. The constructor subscribes to the view's ReBuySpins and Closed events, so
 * one close runs two handlers: one resumes the listener's state machine, the other shares the free
 * spins when a client property allows it. ShowPopup and ShowPopupAfterHotSpins are the two ways to
 * fill the popup, and each restarts the view's state machine before Display. A rebuy click goes
 * through TryReBuyFreeSpins, which closes the view unless the payment completes.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Payments.PriceFormatting;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine.States;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    /// <summary>
    /// Besides the popup logic, this type carries a state machine listener that is created in the
    /// constructor and is resumed when the popup closes.
    /// </summary>
    class Game112EndFreeSpinsPopupController : BaseSlotPopupController<Game112EndFreeSpinsPopupView<Game112EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        /// <summary>
        /// When true, both show methods post a mode event to the view before Display.
        /// </summary>
        private bool _useFreespinMode;
        private bool _isSecondShow = false;
        private IBonusSharer _sharer;
        private IPriceFormatter _priceFormatter;
        private SlotSession _slotSession;
        private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        public IStateMachineListener StateMachineListener { get; private set; }


        public Game112EndFreeSpinsPopupController(Game112EndFreeSpinsPopupView<Game112EndFreeSpinsPopupController> popupView,
            ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false) :
            base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The listener is created before the Closed subscriptions below, because OnClosePopup
            // reads StateMachineListener.StateMachine and needs it to be set.
            StateMachineListener = new Game112EndFreeSpinsPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();

            // Second Closed handler. After the popup closes, free spins are shared for the
            // session's game only when the property sharing.freeSpins.enabled is true, and the
            // property defaults to false when it is absent.
            View.Closed += () =>
            {
                var isSharingFSEnabled = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
                if (isSharingFSEnabled)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

        private void OnClosePopup()
        {
            StateMachineListener.StateMachine.Resume();
        }

        /// <summary>
        /// The spin count depends on the free spins name. A name containing "Game" uses the current
        /// group's UsedCount, and any other name uses TotalFreeSpins; a missing count becomes 0.
        /// With no FreeSpinsInfo, both count and win stay 0. Example: name "superGame" with
        /// UsedCount 8 and TotalFreeSpins 10 shows 8.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse)
        {
            ISpinResponse prevResponse = _gameStateMachine.PreviousResponse;
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                if (currentResponse.FreeSpinsInfo.Name.Contains("Game"))
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
                }
                else
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                }

                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }

            // Restarted before the mode event and Display, so each show starts the view from its
            // initial state.
            View.RestartStateMachine();

            if (_useFreespinMode)
            {
                var freeSpinType = currentResponse.SpecialSymbolGroups.FirstOrDefault(arg => arg.Type == "FreeSpinType");
                string state = string.Empty;
                // CollectCount picks the mode event: 0 gives freeGame, 1 gives superGame and 2
                // gives grandGame. Any other value leaves state empty, and that empty event is
                // still posted.
                switch (freeSpinType.CollectCount)
                {
                    case 0:
                        state = "freeGame";
                        break;
                    case 1:
                        state = "superGame";
                        break;
                    case 2:
                        state = "grandGame";
                        break;
                }

                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);

            // Each page receives win or lose. A total win of exactly 0 selects the lose page.
            View.SetWinNode(totalWin > 0);



            // Buttons are first reset to the default state, so rebuy stays off unless every check
            // below passes.
            View.SetRebuyState(false, null);
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                // The games property is a semicolon-separated list of game ids. For example,
                // "112;205" splits into two entries, and the session's GameId must equal one of
                // them exactly. When the key is missing, games is null, which blocks the rebuy.
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                // Rebuy is offered inside this popup only when the feature is enabled, this game
                // is listed and isPopup is false.
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo?.PaymentOption;
                    // The product is cached before its price is shown. ConfigureAwait(true)
                    // resumes on the captured context, so the SetRebuyState view call runs there.
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId)
                        .ConfigureAwait(true);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            // The mode provider is optional. When it is registered, its current mode is sent to
            // the view, and a null mode is sent as an empty string.
            var freeSpinsModeProvider = Container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
        }

        /// <summary>
        /// Variant used after hot spins. The count always comes from the first free spin group
        /// whose name contains "Game", and that group's name serves as both the mode event and the
        /// mode passed to SetMode. Unlike ShowPopup, the win and spin texts are written after the
        /// rebuy check, so when rebuy applies they appear only after the product cache await.
        /// </summary>
        public async void ShowPopupAfterHotSpins(ISpinResponse currentResponse, ISpinResponse prevResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;
            FreeSpinsGroup fsGroup = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name.Contains("Game"));
            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = fsGroup.UsedCount.GetValueOrDefault();
                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }

            View.RestartStateMachine();

            if (_useFreespinMode)
            {
                string state = fsGroup.Name;
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();

            View.SetWinNode(totalWin > 0);

            View.SetRebuyState(false, null);
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo?.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId)
                        .ConfigureAwait(true);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
                View.SetMode(freeSpinsModeProvider.ModePickerId, fsGroup.Name ?? "");
        }

        /// <summary>
        /// The view's ReBuySpins event is an Action, so this handler awaits the task and discards
        /// its result.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Starts a payment for the current response's rebuy spin count and price, and does nothing
        /// when the response has no rebuy info. A newly created ReBuyFreeSpinsResult is returned in
        /// every case.
        /// </summary>
        protected virtual async System.Threading.Tasks.Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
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
                    View.Close();
                }
            }

            return res;
        }
    }
}
