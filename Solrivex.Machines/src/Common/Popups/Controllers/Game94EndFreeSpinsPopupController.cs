/*
 * Shows game 94's end-of-free-spins popup with the total win, spin count, an optional rebuy offer
 * and a free-spins mode label. Its listener calls ShowPopup on entering the end-popup state. When
 * a respin round (named _respinsName) ends inside a base free-spins group, the first close makes
 * OnClosePopup show a second summary for the base group through ShowPopupAfterRespin, and only the
 * next close resumes the state machine. _isSecondShow tracks which of the two shows is up. Sharing
 * runs on close when a client property enables it, and the view's ReBuySpins event starts a rebuy
 * payment that closes the popup unless the payment fails.
 */
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using JetBrains.Annotations;
using Pulse;
using Pulse.Events;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game94EndFreeSpinsPopupController : BaseSlotPopupController<Game94EndFreeSpinsPopupView<Game94EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        [NotNull] private IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;
        private IBonusSharer _sharer;
        private SlotSession _slotSession;
        private bool _useFreespinMode;
        [CanBeNull] public IStateMachineListener StateMachineListener { get; private set; }
        /// <summary>
        /// Group names that count as base free spins; the constructor turns a null argument into {
        /// "free" }.
        /// </summary>
        private readonly string[] _baseGameFs;
        /// <summary>
        /// Name of the free-spins info that marks a respin round; defaults to "freeRespin".
        /// </summary>
        private readonly string _respinsName;

        public Game94EndFreeSpinsPopupController(Game94EndFreeSpinsPopupView<Game94EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false, string respinsName = "freeRespin", string[] baseGameFS = null)
            : base(popupView, container, stopBackgroundSound)
        {
            _respinsName = respinsName;
            if (baseGameFS == null)
                baseGameFS = new[] { "free" };
            _baseGameFs = baseGameFS;
            _priceFormatter = container.GetService<IPriceFormatter>();
            StateMachineListener = new Game94EndFreeSpinsPopupMachineListener(container, this);
            // A rebuy request from the view goes through WaitForReBuy to TryReBuyFreeSpins.
            popupView.ReBuySpins += WaitForReBuy;
            // Subscribed before the sharing handler below, so OnClosePopup has already updated
            // _isSecondShow when that handler runs.
            popupView.Closed += OnClosePopup;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
          
            // Runs on every close except the first of a two-step respin sequence, so sharing
            // triggers once.
            View.Closed += () =>
            {
                // The flag is read on each close, so a property change takes effect at the next
                // close.
                var SharingFreeSpinsEnabled = _clientProperties.Get("sharing.freeSpins.enabled", false);
                if (SharingFreeSpinsEnabled && !_isSecondShow)
                    _sharer.ShareFreeSpins(_slotSession.GameId);
            };

        }

        private void OnClosePopup()
        {
            ISpinResponse current = StateMachineListener.StateMachine.CurrentResponse;
            // Example: FreeSpinsInfo named "freeRespin" whose groups include "free", first close:
            // the base summary is shown and the machine stays paused; the close after that takes
            // the else branch.
            if (current.FreeSpinsInfo?.Name == _respinsName && current.FreeSpinsInfo.FreeSpinGroups.Any(x => _baseGameFs.Contains(x.Name)) && !_isSecondShow)
            {
                ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse, StateMachineListener.StateMachine.PreviousResponse);
                _isSecondShow = true;
            }
            else
            {
                // Reset here so the next end popup starts a new sequence.
                _isSecondShow = false;
                StateMachineListener.StateMachine.Resume();
            }

        }
        /// <summary>
        /// True while the second, base free-spins summary of a respin sequence is showing.
        /// </summary>
        bool _isSecondShow = false;

        /// <summary>
        /// Picks spin count and win by case: a "groupSwitched" event into a base group takes the
        /// count from the previous response's TotalFreeSpins and the response's TotalWin. A respin
        /// round inside a base group takes the current group's UsedCount and the response's
        /// TotalWin. Otherwise it uses UsedCount and the free-spins TotalWin. With no free-spins
        /// info both stay 0.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // The previous response is used for the count here, so it must carry free-spins
                // info in this case.
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => _baseGameFs.Contains(x.Name)))
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                    totalWin = currentResponse.TotalWin;
                }
                else if (currentResponse.FreeSpinsInfo.Name == _respinsName && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => _baseGameFs.Contains(x.Name)))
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
            // The view's state machine is restarted before any state event is posted, so a state
            // from an earlier show does not carry over.
            View.RestartStateMachine();
            var state = currentResponse.FreeSpinsInfo?.Name;

            if (_useFreespinMode)
            {
                // A switch into a base group is shown in the respin state, e.g. name "free" with
                // Event "groupSwitched" posts _respinsName instead of "free".
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && _baseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                {
                    state = _respinsName;
                }
                View.PostEvent(new ParamEvent<string>(state));
            }
            
            View.Display();
            // The respin state passes true to SetTotalWin; other states use the default.
            if (state == _respinsName)
            {
                View.SetTotalWin(totalWin, true);
            }
            else
            {
                View.SetTotalWin(totalWin);
            }
            View.SetSpinsWin(freeSpinsCount);
            View.SetWinNode(totalWin > 0);
            // Rebuy starts hidden and is turned on only after the product below is cached.
            View.SetRebuyState(false, null);
            // Rebuy is considered only when the response carries rebuy info and the free-spins
            // name is not "freeRespin".
            if (currentResponse.FreeSpinReBuyInfo != null && currentResponse.FreeSpinsInfo?.Name != "freeRespin")
            {
                var session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                // The games list is ';'-separated, e.g. "94;101" allows GameId "94"; with the key
                // absent no game qualifies. The offer also needs the feature enabled and isPopup
                // false.
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && isPopup == false)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // Awaits caching of the provider product before the rebuy option is handed to
                    // the view.
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);
                    View.SetRebuyState(true, paymentOption);
                }
            }
            // Win lines and positions are cleared on the response once the popup has been filled
            // in.
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" &&
                    _baseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                {
                    // A switch into a base group shows the respin mode, matching the state chosen
                    // above.
                    View.SetMode(freeSpinsModeProvider.ModePickerId, _respinsName ?? "");
                }
                else
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                }
            }
        }

        /// <summary>
        /// Second show of a respin sequence: takes UsedCount from the first base group and the
        /// free-spins TotalWin, and forces the "free" state and mode. OnClosePopup calls it only
        /// after checking that a base group exists, so FirstOrDefault finds one there.
        /// </summary>
        private async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => _baseGameFs.Contains(x.Name)).UsedCount.GetValueOrDefault();
                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }
            View.RestartStateMachine();
            if (_useFreespinMode)
            {
                // Always "free", whatever names _baseGameFs holds.
                var state = "free";
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            
            View.SetWinNode(totalWin > 0);
            View.SetRebuyState(false, null);
            // Unlike ShowPopup, the free-spins name is not checked before offering rebuy here.
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = _clientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && isPopup == false)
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

        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }
        /// <summary>
        /// Reads rebuy info from the game state machine's current response and starts the payment
        /// with its spin count and price, both of which must have values. The view is closed unless
        /// the status is Failed, and the close handlers then decide between a second show and
        /// resuming. The returned result is the newly constructed object.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            IReBuyFreeSpinsHandler reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();

            var res = new ReBuyFreeSpinsResult();

            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation
                    (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, gameStateMachine.CurrentResponse);
                if (status != PaymentStatus.Failed && status != PaymentStatus.Failed)
                {
                    // Closing raises Closed, so OnClosePopup and the sharing handler run as on a
                    // normal close.
                    View.Close();
                }
            }

            return res;
        }
    }
}
