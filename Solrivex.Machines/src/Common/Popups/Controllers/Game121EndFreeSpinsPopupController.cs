/*
 * Shows the end-of-free-spins popup for this game and decides when the game state machine may
 * continue. A state machine listener built in the constructor is handed this controller, and the
 * controller calls ShowPopup when the popup state is entered. When the view closes, OnClosePopup
 * checks whether the round was a "freeRespin" round that also holds a "free" group. If so, it
 * opens a second popup for that group and keeps the machine paused; otherwise it resumes the
 * machine. A second Closed handler shares the free spins result, and a rebuy button, shown only
 * when client properties allow it for this game, starts a payment through TryReBuyFreeSpins.
 */
using System;
using Autofac;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Payments;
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
	/// Single screen end free spins popup implementation
	/// </summary>
	internal class Game121EndFreeSpinsPopupController : BaseSlotPopupController<Game121EndFreeSpinsPopupView<Game121EndFreeSpinsPopupController>>, IStateMachineListenerController
	{
		/// <summary>
		/// State machine listener instance
		/// </summary>
		public IStateMachineListener StateMachineListener { get; private set; }

        private Solrivex.Common.Services.IClientProperties _clientProperties;
        private IBonusSharer _sharer;
        private SlotSession _slotSession;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// When true, both show methods post a state name to the view as a ParamEvent before
        /// calling Display.
        /// </summary>
        private bool _useFreespinMode;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="popupView">Popup view</param>
		/// <param name="container">Root container</param>
		/// <param name="stopBackgroundSound">Stop background sound on popup opened if true</param>
		/// <param name="useFreespinMode">use sub game by mode</param>
		public Game121EndFreeSpinsPopupController(Game121EndFreeSpinsPopupView<Game121EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false)
			: base(popupView, container, stopBackgroundSound)
		{
		    _priceFormatter = container.GetService<IPriceFormatter>();
            // StateMachineListener.StateMachine is the source of the responses read in
            // OnClosePopup and of the Resume call that lets the game continue.
            StateMachineListener = new Game121EndFreeSpinsPopupMachineListener(container, this);
            popupView.ReBuySpins += WaitForReBuy;
		    popupView.Closed += OnClosePopup;
		    _useFreespinMode = useFreespinMode;

            _clientProperties = container.GetService<Solrivex.Common.Services.IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();

            // This second Closed handler runs after OnClosePopup, so the close that leads into the
            // second show after a respin skips sharing.
            View.Closed += () =>
            {
                // Sharing is off when the "sharing.freeSpins.enabled" property is missing.
                bool isSharingEnabled = _clientProperties.Get<bool>("sharing.freeSpins.enabled", false);
                if (!isSharingEnabled || _isSecondShow) return;
                _sharer.ShareFreeSpins(_slotSession.GameId);
            };
		}

		/// <summary>
		/// Set to true only while the follow-up popup of a respin round is open, so that popup is
		/// shown once per round and the machine resumes only after it closes.
		/// </summary>
		private bool _isSecondShow = false;

        private void OnClosePopup()
        {
            // Example: FreeSpinsInfo.Name "freeRespin", a group named "free" among FreeSpinGroups
            // and the flag false gives a second popup. A null FreeSpinsInfo makes the first test
            // false, so the machine resumes.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free") && !_isSecondShow)
			{
                ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse, StateMachineListener.StateMachine.PreviousResponse);
			    _isSecondShow = true;
            } else {
                _isSecondShow = false;
                StateMachineListener.StateMachine.Resume();
			}
		}

		/// <summary>
		/// Show regular end of free games popup
		/// </summary>
		/// <param name="currentResponse">Current response</param>
		/// <param name="previousResponse">Previous spin request</param>
		public async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			// The counts stay zero when FreeSpinsInfo or its nullable totals are missing.
			int freeSpinsCount = 0;
			double totalWin = 0;

			if (currentResponse.FreeSpinsInfo != null)
			{
				freeSpinsCount  = currentResponse.FreeSpinsInfo.TotalFreeSpins ?? 0;
				totalWin        = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
			}

            // A "newRespinRound" special group means another respin round follows, so no popup is
            // displayed and the game state machine resumes at once.
            bool isSecondRoundOfRespins = currentResponse.SpecialSymbolGroups != null && currentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "newRespinRound");

            // The view's state machine is restarted before the early return as well, so each path
            // starts from a fresh view state.
            View.RestartStateMachine();

		    if (isSecondRoundOfRespins)
		    {
                StateMachineListener.StateMachine.Resume();
		        return;
		    }

		    string state = currentResponse.FreeSpinsInfo?.Name;
            // The "groupSwitched" remap applies only in this mode. Without it, state stays the raw
            // FreeSpinsInfo.Name, which still feeds the SetTotalWin choice below.
            if (_useFreespinMode)
			{
			    // Example: Event "groupSwitched" with Name "free" posts "freeRespin" instead of
			    // "free".
			    if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free")
			        state = "freeRespin";

				View.PostEvent(new ParamEvent<string>(state));
			}

			View.Display();
		    // Only the "freeRespin" state passes true to SetTotalWin; ShowPopupAfterRespin passes
		    // false explicitly.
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

			// The rebuy button is hidden first, so it stays hidden unless every check below
			// passes.
			View.SetRebuyState(false, null);
			if (currentResponse.FreeSpinReBuyInfo != null)
			{
			    var session = Container.GetService<SlotSession>();
			    bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
			    bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
			    // The games property is split on ';', so "a;b" gives ["a", "b"], and the session's
			    // GameId must equal one entry exactly. A missing key leaves games null, and an
			    // isPopup value of true also keeps the button hidden.
			    string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
			        // Because this method is async void, the caller does not wait: the popup is
			        // already displayed while the product caches, and the button appears only
			        // afterwards.
			        var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
			        // The product is cached before the rebuy button is shown.
			        await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);

				    View.SetRebuyState(true, paymentOption);
                }
            }

			//	don't cause bug caused by no win line view
			currentResponse.ClearWinLines();
			currentResponse.ClearWinPositions();

			// The mode picker mirrors the remap above. A switch into "free" shows "freeRespin";
			// otherwise the provider's current mode is used, or "" when it is null.
			var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
			if (freeSpinsModeProvider != null)
			{
                if (currentResponse.FreeSpinsInfo?.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free")
                    View.SetMode(freeSpinsModeProvider.ModePickerId, "freeRespin");
                else
				    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
			}

		}

        /// <summary>
        /// Show regular end of free games popup
        /// </summary>
        /// <param name="currentResponse">Current response</param>
        /// <param name="previousResponse">Previous spin request</param>
        private async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Mirrors ShowPopup with three differences: the count is the UsedCount of the "free"
            // group rather than TotalFreeSpins, the posted state and mode are always "free", and
            // the total win uses the false variant.
            int freeSpinsCount = 0;
            double totalWin = 0;

            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free").UsedCount ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }

            View.RestartStateMachine();

            if (_useFreespinMode)
            {
                string state = "free";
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
                bool isFeatureEnabled = _clientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);

                    View.SetRebuyState(true, paymentOption);
                }
            }

            //	don't cause bug caused by no win line view
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, "free");
            }

        }

        /// <summary>
        /// Wait for rebuy
        /// </summary>
        private async void WaitForReBuy()
        {
            // The async void wrapper lets this method subscribe to the ReBuySpins event; the
            // returned result is not inspected.
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Try to rebuy free spins and close the popup if the purchase did not succeed
        /// </summary>
        /// <returns>Errors description</returns>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            // The response is read from the game state machine provider, not from the listener's
            // machine.
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if (stateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, stateMachine.CurrentResponse);
                // Completed or ProbablyCompleted keeps the popup open. Any other status closes it,
                // which ends the rebuy attempt.
                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }

            return res;
        }
	}
}
