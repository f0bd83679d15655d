/*
 * Builds the end-of-free-spins popup for this game and handles its close and rebuy actions.
 * ShowPopup takes the current and previous spin responses and picks the spin count, total win,
 * mode and rebuy offer to show, depending on which free spin group just ended. When the popup
 * closes, OnClosePopup either shows it a second time with the "free" group's figures or resumes
 * the game state machine. The _isSecondShow flag switches between these two outcomes. The view's
 * rebuy button starts a payment through the rebuy handler, and the popup closes if that payment
 * does not complete.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    internal class Game99EndFreeSpinsPopupController : BaseSlotPopupController<Game99EndFreeSpinsPopupView<Game99EndFreeSpinsPopupController>>,
        IStateMachineListenerController
    {
        /// <summary>
        /// Created in the constructor with this controller. Its state machine supplies the current
        /// and previous responses read when the popup closes.
        /// </summary>
        public IStateMachineListener StateMachineListener { get; private set; }

        private IClientProperties _clientProperties;
        /// <summary>
        /// True only between the first and second close of a double showing. It is set after
        /// ShowPopupAfterRespin and cleared on the close that resumes the game.
        /// </summary>
        private bool _isSecondShow = false;
        private IBonusSharer _sharer;
        private SlotSession _slotSession;

        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// When true, ShowPopup and ShowPopupAfterRespin post the group name as an event to the
        /// view before displaying it.
        /// </summary>
        private bool _useFreespinMode;

        public Game99EndFreeSpinsPopupController(Game99EndFreeSpinsPopupView<Game99EndFreeSpinsPopupController> popupView, ServiceContainer container
            , bool stopBackgroundSound, bool useFreespinMode = false) : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();

            StateMachineListener = new Game99EndFreeSpinsPopupMachineListener(container, this);

            // Rebuy button clicks in the view reach WaitForReBuy, and every close of the view
            // reaches OnClosePopup.
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;

            _useFreespinMode = useFreespinMode;

            _clientProperties = container.GetService<IClientProperties>();

            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
        }

        private void OnClosePopup() 
        {
            var response = StateMachineListener.StateMachine.CurrentResponse;
            // A freeRespin round that still has a "free" group pending is shown twice. On the
            // first close (_isSecondShow false) the popup reopens with the free group's figures
            // and the flag becomes true. On the next close the else branch runs.
            if (response.FreeSpinsInfo?.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free") && !_isSecondShow)
            {
                var previousResponse = StateMachineListener.StateMachine.PreviousResponse;
                ShowPopupAfterRespin(response, previousResponse);
                // ShowPopupAfterRespin is async void and returns at its first await, so the flag
                // is set while that popup is still being filled in.
                _isSecondShow = true;
            }
            else
            {
                _isSecondShow = false;
                // Resume is called only on this path, so the game stays paused while a second
                // showing is open.
                StateMachineListener.StateMachine.Resume();
            }

            // The setting is read on every close, but sharing fires only on the close that resumes
            // the game, not after the first of a double showing, so once per round.
            var result = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
            if (result && !_isSecondShow)
            {
                _sharer.ShareFreeSpins(_slotSession.GameId);
            }
        }

        /// <summary>
        /// Callers cannot await this async void method. The rebuy state, clearing of win lines and
        /// the mode setting run only after product caching finishes, and only when the rebuy branch
        /// is taken.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // If FreeSpinsInfo is null, both stay 0, so the popup shows 0 spins and the lose page,
            // because SetWinNode(false) is called.
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // A switch from freeRespin into free reports the finished freeRespin round: its
                // total spins come from the previous response, and the win is the current
                // response's total win.
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free" && previousResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins ?? default(int);
                    totalWin = currentResponse.TotalWin;
                }
                else if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free" && previousResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
                {
                    // A switch out of the mermaid map takes both the spin total and the win from
                    // the previous response's group, so a null group win becomes 0.
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins ?? default(int);
                    totalWin = previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Win ?? default(int);
                }
                else if (currentResponse.FreeSpinsInfo.Name == "freeRespin" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
                {
                    // A freeRespin round with a "free" group still pending counts the spins used
                    // in the current group.
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? default(int);
                    totalWin = currentResponse.TotalWin;
                }
                else if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free" && previousResponse.FreeSpinsInfo.Name == "free")
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins ?? default(int);
                    totalWin = currentResponse.TotalWin;
                }
                else
                {
                    // The fallback uses FreeSpinsInfo.TotalWin instead of the response's TotalWin,
                    // so a null value shows 0.
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? default(int);
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? default(int);
                }
            }

            View.RestartStateMachine();
            // The state defaults to the current group name. Only when _useFreespinMode is set do
            // the two switch cases replace it with the finished group's name. This value also
            // decides the win animation at SetTotalWin.
            var state = currentResponse.FreeSpinsInfo?.Name;
            if (_useFreespinMode)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free" && previousResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    // For example, a response switched to "free" after a "freeRespin" round posts
                    // "freeRespin", so the view shows the round that ended.
                    state = "freeRespin";
                }
                else if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free" && previousResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
                {
                    state = "freeSpinsMermaidMap";
                }
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            // The total win counts up only when the state is "freeRespin". Without
            // _useFreespinMode, a switch from freeRespin to free leaves the state as "free", so no
            // count-up happens.
            View.SetTotalWin(totalWin, state == "freeRespin");
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            // The rebuy button is reset to its default state first, so a rebuy shown in an earlier
            // showing does not stay visible.
            View.SetRebuyState(isRebuy: false, option: null);
            
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);

                // The value is a semicolon-separated list of game ids, for example "a;b" gives
                // ["a","b"]. If the key is missing, games is null and no rebuy is offered.
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                // The rebuy offer appears in this popup only when the feature is on, the session's
                // game id is in the list, and isPopup is false.
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // The product is cached before SetRebuyState, which passes its provider
                    // product id to the price formatter.
                    await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(isRebuy: true, option: option);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            // The mode provider is optional; without it no mode event is sent. The two switch
            // cases use the finished group's name, matching the state chosen above. Otherwise the
            // provider's current mode is used, or an empty string.
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free" && previousResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, "freeRespin");
                }
                else if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free" && previousResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, "freeSpinsMermaidMap");
                }
                else
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                }
            }
        }

        /// <summary>
        /// Fills the second showing of a double showing. The spin count is the "free" group's used
        /// count, which OnClosePopup has already checked is present on this response. The win is
        /// FreeSpinsInfo.TotalWin, shown without a count-up, and the mode is always "free". The
        /// rebuy check matches ShowPopup.
        /// </summary>
        private async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse) {
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free").UsedCount ?? default(int);
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? default(int);
            }

            View.RestartStateMachine();

            if (_useFreespinMode)
            {
                var state = "free";
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            View.SetTotalWin(totalWin, withAnim: false);
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(isRebuy: false, option: null);
            
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                var isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);

                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(isRebuy: true, option: option);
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
        /// Adapts the parameterless view event to the async rebuy call. The returned result is
        /// discarded.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Reads the rebuy offer from the game state machine's current response and starts a
        /// payment for its spin count and price. The result object is returned empty on every path.
        /// If the response has no rebuy info, nothing happens.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if (stateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, stateMachine.CurrentResponse);
                // A completed or probably completed payment leaves the popup open. Any other
                // status closes it, which leads on to OnClosePopup.
                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }
            return res;
        }
    }
}
