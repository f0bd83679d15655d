/*
 * Shows the end-of-free-spins result popups for slot games. Each listener reacts when the game
 * state machine enters the end-free-spins popup state and calls its controller's ShowPopup with
 * the spin response. ShowPopup reads the spin count and total win from that response, restarts and
 * fills the view, and clears the response's win lines and positions. The Game117 and Game120
 * controllers can also offer an inline rebuy of free spins. Closing the view resumes the game
 * state machine, and shares free spins when the client property allows it. Pressing the rebuy
 * button starts a payment, and the popup closes if that payment does not complete.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// Takes its figures from the first FreeSpinGameCompletionData entry rather than from
    /// FreeSpinsInfo. ShowPopup always turns the rebuy state off, but the ReBuySpins handler is
    /// still attached.
    /// </summary>
    class FreeSpinsCompletionPopupController : BaseSlotPopupController<FreeSpinsCompletionPopupView<FreeSpinsCompletionPopupController>>,
        IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        private bool _useFreespinMode;
        private IBonusSharer _sharer;

        public IStateMachineListener StateMachineListener { get; private set; }
        private readonly IPriceFormatter _priceFormatter;

        private SlotSession _slotSession;
        public FreeSpinsCompletionPopupController(FreeSpinsCompletionPopupView<FreeSpinsCompletionPopupController> popupView, ServiceContainer container,
            bool stopBackgroundSound, bool useFreespinMode = false)
            : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            // The listener must exist before the Closed subscription below, because the Resume
            // target is read from its StateMachine. A method-group handler captures that machine
            // instance at the moment it is attached.
            StateMachineListener = new FreeSpinsCompletionPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;

            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
            // Multicast handlers run in subscription order, so the state machine resumes before
            // sharing is attempted.
            View.Closed += () =>
            {
                // The property is read on every close, so a changed client setting takes effect
                // without rebuilding the controller.
                var isEnabled = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
                if (isEnabled)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }
        /// <summary>
        /// Only the first completion entry is used. A null FreeSpinCounter or TotalWin counts as 0,
        /// and when the completion data is null both values stay 0.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse)
        {
            var freeSpinsCount = 0;
            var totalWin = 0.0;
            if (currentResponse.FreeSpinGameCompletionData != null)
            {
                freeSpinsCount = currentResponse.FreeSpinGameCompletionData.FirstOrDefault().FreeSpinCounter ?? 0;
                totalWin = currentResponse.FreeSpinGameCompletionData.FirstOrDefault().TotalWin ?? 0;
            }

            View.RestartStateMachine();

            // The state string defaults to the entry's FreeSpinName. When the entry's Values
            // contain "SpinType", the prefix becomes "free" only for the name "free", and "respin"
            // for any other name. For example, a name "bonus" with SpinType "2" gives "respin2".
            var state = currentResponse.FreeSpinGameCompletionData?.FirstOrDefault().FreeSpinName;
            if (currentResponse.FreeSpinGameCompletionData?.FirstOrDefault().Values != null)
            {
                if (currentResponse.FreeSpinGameCompletionData.FirstOrDefault().Values.ContainsKey("SpinType"))
                {
                    var prestate = currentResponse.FreeSpinGameCompletionData.FirstOrDefault().FreeSpinName == "free"
                        ? "free"
                        : "respin";
                    
                    state = prestate + currentResponse.FreeSpinGameCompletionData.FirstOrDefault().Values["SpinType"];
                }
            }
            
            // The event is posted after RestartStateMachine and before Display, so the freshly
            // restarted view machine gets the mode before it is shown.
            if (_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            // The win node is shown only when the total is strictly positive.
            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(false, null);
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);

            // Win lines and positions are cleared on the shared response object, so later
            // consumers of this response see none.
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            // The mode provider is optional. When its CurrentMode is null, an empty string is
            // passed.
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
            }
        }

        /// <summary>
        /// This async void wrapper lets a parameterless view event start the Task-returning rebuy
        /// flow, which subclasses may override.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Reads the game state machine's current response, not the one passed to ShowPopup. It
        /// charges that response's rebuy SpinCount at its PaymentOption price. Any status other
        /// than Completed or ProbablyCompleted closes the view, which runs the Closed handlers. A
        /// completed payment leaves the popup open. The result is returned as constructed.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if (stateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value,
                    Container,
                    stateMachine.CurrentResponse);

                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }
            return res;
        }
    }

    /// <summary>
    /// Forwards both the current and previous responses to the Game117 controller.
    /// </summary>
    class Game117EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game117EndFreeSpinsPopupController _endFreeSpinsPopupController;
        public Game117EndFreeSpinsPopupMachineListener(ServiceContainer container, Game117EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }
    }

    /// <summary>
    /// Can show two pages in sequence. After a respin that followed a "free" group, closing the
    /// first page shows a second page with the free-group totals before the game resumes.
    /// </summary>
    class Game117EndFreeSpinsPopupController : BaseSlotPopupController<Game117EndFreeSpinsPopupView<Game117EndFreeSpinsPopupController>>,
        IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        private IBonusSharer _sharer;
        private SlotSession _slotSession;
        public IStateMachineListener StateMachineListener { get; private set; }

        private readonly IPriceFormatter _priceFormatter;
        private bool _useFreespinMode;

        /// <summary>
        /// True while the second page is on screen. OnClosePopup is subscribed before the sharing
        /// lambda, so it updates this flag before the lambda reads it. On a two-page close, the
        /// first close sets the flag to true and skips sharing. The second close resets the flag,
        /// resumes, then shares. Sharing therefore happens once, on the final close.
        /// </summary>
        private bool _isSecondShow = false;

        public Game117EndFreeSpinsPopupController(Game117EndFreeSpinsPopupView<Game117EndFreeSpinsPopupController> popupView, ServiceContainer container,
            bool stopBackgroundSound, bool useFreespinMode = false)
            : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            StateMachineListener = new Game117EndFreeSpinsPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
            // Closing does not resume directly, because OnClosePopup decides whether a second page
            // comes first.
            popupView.Closed += OnClosePopup;

            _useFreespinMode = useFreespinMode;

            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
            View.Closed += () =>
            {
                var isEnabled = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
                if (isEnabled && !_isSecondShow)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

        private void OnClosePopup()
        {
            // Uses the state machine's current response at close time, not a copy stored by
            // ShowPopup.
            var currentState = StateMachineListener.StateMachine.CurrentResponse;
            // if Win from respins was, else last free spin was and win on free spin
            if (currentState.FreeSpinsInfo?.Name == "freeRespin" &&
                currentState.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free") &&
                !_isSecondShow)
            {
                // The flag is set only after the second page is shown. Because the condition
                // requires the flag to be false, a third page cannot follow.
                ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse,
                    StateMachineListener.StateMachine.PreviousResponse);
                _isSecondShow = true;
            }
            else
            {
                // Resets the flag so the next free-spins round starts from the first page again.
                _isSecondShow = false;
                StateMachineListener.StateMachine.Resume();
            }
        }

        /// <summary>
        /// The spin count is the current group's UsedCount. The total is the response's TotalWin,
        /// except when FreeSpinsInfo.Name is "free", where FreeSpinsInfo.TotalWin replaces it (null
        /// counts as 0).
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var freeSpinsCount = 0;
            var totalWin = 0.0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0;
                totalWin = currentResponse.TotalWin;

                if (currentResponse.FreeSpinsInfo.Name == "free")
                {
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
                }
            }

            View.RestartStateMachine();
            var state = currentResponse.FreeSpinsInfo?.Name;
            if (_useFreespinMode)
            {
                // The rename to "freeRespin" for a groupSwitched "free" response happens only when
                // freespin mode is on. Otherwise the state stays as the raw name, and the branch
                // below fires only if that name is literally "freeRespin".
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" &&
                    currentResponse.FreeSpinsInfo.Name == "free")
                {
                    state = "freeRespin";
                }
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            if (state == "freeRespin")
            {
                // The extra true argument is passed only for the "freeRespin" state.
                View.SetTotalWin(totalWin, true);
            }
            else
            {
                View.SetTotalWin(totalWin);
            }
            
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(false, null);

            // Inline rebuy needs all of the following. The feature flag must be on. The games key
            // must exist and split on ';' to a list containing this session's GameId exactly.
            // isPopup must be false. For example, "a;b" allows GameId "b" but not "ab".
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;

                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // The product is cached before the rebuy state is enabled, so the view
                    // receives the payment option only after the cache call has finished.
                    await _priceFormatter.ProductCache.CacheProduct(isSubscription: false, paymentOption.ProviderProductId);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // The mode check does not depend on freespin mode. A groupSwitched "free" response
                // always sets the picker to "freeRespin".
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

        /// <summary>
        /// This is the second page. It shows the "free" group's UsedCount and
        /// FreeSpinsInfo.TotalWin, and forces the state and mode to "free". It uses the plain
        /// SetTotalWin overload.
        /// </summary>
        private async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var freeSpinsCount = 0;
            var totalWin = 0.0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // OnClosePopup only calls this method after checking that a group named "free"
                // exists.
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free").UsedCount ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }

            View.RestartStateMachine();
            
            if (_useFreespinMode)
            {
                var state = "free";
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            // Rebuy starts hidden and is re-enabled under the same property rules as the first
            // page.
            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;

                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(isSubscription: false, paymentOption.ProviderProductId);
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
        /// This async void wrapper lets the parameterless ReBuySpins event await the rebuy Task.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// This method uses the same payment flow as the other controllers. A failed or cancelled
        /// payment closes the view, which goes through OnClosePopup and may therefore show the
        /// second page.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if (stateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value,
                    Container,
                    stateMachine.CurrentResponse);

                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }
            return res;
        }
    }

    /// <summary>
    /// Passes only the current response, because the Game120 controller does not use the previous
    /// one.
    /// </summary>
    class Game120EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game120EndFreeSpinsPopupController _endFreeSpinsPopupController;
        public Game120EndFreeSpinsPopupMachineListener(ServiceContainer container, Game120EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }
    }

    /// <summary>
    /// Reports FreeSpinsInfo.TotalFreeSpins and FreeSpinsInfo.TotalWin, and takes the view state
    /// from the current group's name.
    /// </summary>
    class Game120EndFreeSpinsPopupController : BaseSlotPopupController<Game120EndFreeSpinsPopupView<Game120EndFreeSpinsPopupController>>,
        IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        private bool _useFreespinMode;
        private IBonusSharer _sharer;

        public IStateMachineListener StateMachineListener { get; private set; }
        private readonly IPriceFormatter _priceFormatter;

        private SlotSession _slotSession;
        public Game120EndFreeSpinsPopupController(Game120EndFreeSpinsPopupView<Game120EndFreeSpinsPopupController> popupView, ServiceContainer container,
            bool stopBackgroundSound, bool useFreespinMode = false)
            : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            StateMachineListener = new Game120EndFreeSpinsPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
            // Closing resumes the state machine directly, with no second page.
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;

            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
            View.Closed += () =>
            {
                var isEnabled = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
                if (isEnabled)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };

        }

        public async void ShowPopup(ISpinResponse currentResponse)
        {
            var freeSpinsCount = 0;
            var totalWin = 0.0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // Unlike the Game117 controller, which counts used spins, this controller shows
                // the total free spins awarded. Null values count as 0.
                freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }

            View.RestartStateMachine();
            if (_useFreespinMode)
            {
                // The state comes from the current group's name and is null when FreeSpinsInfo is
                // null.
                var state = currentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Name;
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
                var isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;

                // The same client-property gate as Game117 decides whether inline rebuy is
                // offered.
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo?.PaymentOption;
                    // ConfigureAwait(true) resumes on the captured synchronization context, so
                    // SetRebuyState runs on the same context that started ShowPopup.
                    await _priceFormatter.ProductCache.CacheProduct(isSubscription: false, paymentOption.ProviderProductId).ConfigureAwait(true);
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

        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// The payment is based on the state machine's current response. A status other than
        /// Completed or ProbablyCompleted closes the view, which resumes the game.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if (stateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value,
                    Container,
                    stateMachine.CurrentResponse);

                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }
            return res;
        }
    }

    /// <summary>
    /// Forwards both the current and previous responses when the end-free-spins popup state is
    /// entered.
    /// </summary>
    class Game121EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game121EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game121EndFreeSpinsPopupMachineListener(ServiceContainer container,
            Game121EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current, previous);
        }
    }
}
