/*
 * Drives the summary popup shown when a free-spins round ends. It uses the current and previous
 * spin responses to choose the spin count, total win and display mode, shows them on the view, and
 * offers a free-spins rebuy when client properties allow it for this game. When the popup closes
 * after a respin round that sits inside a base free-spins group, the popup is shown a second time
 * with that group's figures. Only the next close resumes the game state machine. Closing can also
 * trigger sharing. A rebuy payment that neither completes nor stays in progress closes the popup,
 * which runs the same close path.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Payments.PriceFormatting;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    internal class ExtendedEndFreeSpinsPopupController : BaseSlotPopupController<ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        protected readonly IClientProperties ClientProperties;
        protected readonly IBonusSharer Sharer;
        protected readonly SlotSession SlotSession;
        protected readonly IPriceFormatter PriceFormatter;

        protected readonly bool UseFreespinMode;
        /// <summary>
        /// True while the repeated base-group popup is up. It keeps OnClosePopup from showing that
        /// popup a third time, and it is cleared on the close that resumes the state machine.
        /// </summary>
        protected bool IsSecondShow = false;

        /// <summary>
        /// Group names treated as base-game free spins (default "free") and names treated as
        /// respins (default "freeRespin"). Every count, win and mode choice below compares response
        /// names against these two arrays.
        /// </summary>
        protected readonly string[] BaseGameFs;
        protected readonly string[] RespinsName;

        protected readonly bool UseViewUpdater;
        protected readonly bool ShareRespins;

        /// <summary>
        /// View modes in which SetWinNode is skipped; when null, every mode gets it.
        /// </summary>
        private readonly List<string> _noWinLoseModes;

        public IStateMachineListener StateMachineListener { get; private set; }

        public ExtendedEndFreeSpinsPopupController(ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController> popupView, ServiceContainer container,
            bool stopBackgroundSound, bool useFreespinMode = false, string[] respinsName = null, string[] baseGameFS = null, bool useViewUpdater = false, 
            bool shareRespins = true, List<string> noWinLoseModes = null)
            : base(popupView, container, stopBackgroundSound)
        {
            RespinsName = respinsName;
            // Null arrays are replaced with the defaults, so later Contains and Any calls never
            // see a null list.
            if (respinsName == null)
            {
                RespinsName = new[]
                {
                    "freeRespin"
                };
            }
            if (baseGameFS == null)
            {
                baseGameFS = new[] { "free" };
            }
            BaseGameFs = baseGameFS;

            PriceFormatter = container.GetService<IPriceFormatter>();
            StateMachineListener = new ExtendedEndFreeSpinsPopupMachineListener(container, this);
            // Closed gets two handlers here: OnClosePopup, which chooses between a second show and
            // resuming, and ShareOnClosed, added last below.
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;
            UseFreespinMode = useFreespinMode;
            ClientProperties = container.GetService<IClientProperties>();
            Sharer = Container.GetService<IBonusSharer>();
            UseViewUpdater = useViewUpdater;
            ShareRespins = shareRespins;
            _noWinLoseModes = noWinLoseModes;
            SlotSession = container.GetService<SlotSession>();
            View.Closed += ShareOnClosed;
        }

        /// <summary>
        /// Shares when the client property is on and the closing mode is either not a respin, or is
        /// a respin while ShareRespins is set. With ShareRespins false, only respin closes skip
        /// sharing.
        /// </summary>
        protected void ShareOnClosed()
        {
            bool sharingEnabled = ClientProperties.Get("sharing.freeSpins.enabled", false);
            if (sharingEnabled)
            {
                bool isRespin = RespinsName.Contains(View.CurrentMode);
                if (isRespin && ShareRespins)
                {
                    Sharer.ShareFreeSpins(SlotSession.GameId);
                }
                else if (!isRespin)
                {
                    Sharer.ShareFreeSpins(SlotSession.GameId);
                }
            }
        }

        private void OnClosePopup()
        {
            var response = StateMachineListener.StateMachine.CurrentResponse;
            // Example: on the first close of a response named "freeRespin" whose groups include
            // "free", the popup is shown again. On the next close IsSecondShow is true, so the
            // else branch clears it and resumes the state machine.
            if (response.IsFreeSpins
                && RespinsName.Any(x => x == response.FreeSpinsInfo.Name)
                && response.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name))
                && !IsSecondShow)
            {
                ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse,
                    StateMachineListener.StateMachine.PreviousResponse);
                // Set once the call returns. For this async void method that happens at its first
                // await (rebuy product caching) or at its end.
                IsSecondShow = true;
            }
            else
            {
                IsSecondShow = false;
                StateMachineListener.StateMachine.Resume();
            }
        }

        /// <summary>
        /// Runs synchronously up to the first await. Clearing win lines and setting the mode picker
        /// happen only after rebuy caching completes when a rebuy is offered. Null or fake
        /// responses return before the view is touched.
        /// </summary>
        public virtual async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            View.CloseClicked += OnCloseClicked;
            
            if (currentResponse == null || currentResponse.IsFakeResponse) return;

            var freeSpinsCount = 0;
            var totalWin = 0d;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // On a groupSwitched event back into a base group, the count is the previous
                // response's TotalFreeSpins and the win is the whole response's TotalWin. A
                // missing total counts as 0.
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.TotalFreeSpins ?? 0;
                    totalWin = currentResponse.TotalWin;
                }
                else if (RespinsName.Any(x => x == currentResponse.FreeSpinsInfo.Name)
                    && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0;
                    totalWin = currentResponse.TotalWin;
                }
                else
                {
                    // A plain free-spins round shows its own group's used count and the free-spins
                    // TotalWin; a null win becomes 0.
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0;
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
                }
            }
                

            View.RestartStateMachine();

            if (UseFreespinMode)
            {
                if (currentResponse.FreeSpinsInfo != null)
                {
                    var state = currentResponse.FreeSpinsInfo.Name;
                    // After a groupSwitched event into a base group, the mode shown is the respin
                    // round just left. That is the previous name if it is in RespinsName,
                    // otherwise the first respin name. Example: previous "freeRespin" and current
                    // "free" give "freeRespin".
                    if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                        state = RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name) ?? RespinsName.FirstOrDefault();
                    View.CurrentMode = state;
                    View.PostEvent(new ParamEvent<string>(state));
                }
            }

            if (UseViewUpdater)
            {
                // The updater service is optional; when none is registered, this step does
                // nothing.
                var viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }

            View.Display();

            if (_noWinLoseModes == null || !_noWinLoseModes.Contains(View.CurrentMode))
            {
                View.SetWinNode(totalWin > 0);
            }

            View.SetTotalWin(totalWin, true);
            View.SetSpinsWin(freeSpinsCount);

            // Rebuy is reset first and enabled only after the product is cached.
            View.SetRebuyState(false, null);

            // Rebuy is offered only when several conditions hold. The rebuy option must belong to
            // the round that just ended (same name), and the feature flag must be on. The popup
            // variant must be off, and the game id must appear in the semicolon-separated games
            // list, e.g. "g1;g2" gives ["g1","g2"].
            if (currentResponse.FreeSpinReBuyInfo != null &&
                currentResponse.FreeSpinsInfo != null &&
                currentResponse.FreeSpinsInfo.Name == currentResponse.FreeSpinReBuyInfo.PaymentOption?.Name)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = ClientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = ClientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                var games = ClientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? ClientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // Awaiting here hands control back to the caller. The rebuy button is enabled
                    // only once the product is cached.
                    await PriceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(true, option);
                }
            }

            currentResponse?.ClearWinLines();
            currentResponse?.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                if (currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Event == "groupSwitched" && BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                {
                    // Mirrors the mode choice above, so the mode picker shows the same respin
                    // mode. It falls back to "" when RespinsName is empty.
                    var correctMode = RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name) ?? RespinsName.FirstOrDefault();
                    View.SetMode(freeSpinsModeProvider.ModePickerId, correctMode ?? "");
                }
                else
                {
                    // Outside that case the picker follows the provider's own current mode, or ""
                    // when it has none.
                    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                }
            }
        }

        protected void OnCloseClicked()
        {
            if (UseViewUpdater)
            {
                var viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeClosingPopup(View.View);
            }
        }

        /// <summary>
        /// Second show, called only from OnClosePopup after it has confirmed a base group exists,
        /// so the lookups below find one. Figures come from the first base group's UsedCount and
        /// FreeSpinsInfo.TotalWin, and the mode is that group's name. Rebuy is matched against
        /// base-group names rather than the current round's name.
        /// </summary>
        protected virtual async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var freeSpinsCount = 0;
            var totalWin = 0d;
            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => BaseGameFs.Contains(x.Name)).UsedCount ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }

            View.RestartStateMachine();

            if (UseFreespinMode)
            {
                var state = "free";
                if (currentResponse.FreeSpinsInfo != null)
                    state = currentResponse.FreeSpinsInfo.FreeSpinGroups?.FirstOrDefault(x => BaseGameFs.Contains(x.Name))?.Name ?? "free";
                View.CurrentMode = state;
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();

            if (_noWinLoseModes == null || !_noWinLoseModes.Contains(View.CurrentMode))
            {
                View.SetWinNode(totalWin > 0);
            }

            View.SetTotalWin(totalWin, false);
            View.SetSpinsWin(freeSpinsCount);

            View.SetRebuyState(false, null);

            if (currentResponse.FreeSpinReBuyInfo != null &&
                BaseGameFs.Contains(currentResponse.FreeSpinReBuyInfo?.PaymentOption?.Name))
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = ClientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = ClientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                string[] games = ClientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? ClientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    await PriceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(true, option);
                }
            }
            
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // The mode picker is set to the literal "free" here, whatever BaseGameFs holds.
                View.SetMode(freeSpinsModeProvider.ModePickerId, "free");
            }
        }

        /// <summary>
        /// An async void wrapper, so the view's ReBuySpins event can start the awaited rebuy.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Reads the response from the game state machine service rather than the listener. It
        /// starts a payment for the offered spin count and price; both must have values, since
        /// .Value throws otherwise. Without rebuy info, nothing is started.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, gameStateMachine.CurrentResponse);
                // Any other status closes the popup. That runs the Closed handlers, so outside the
                // second-show case the state machine resumes.
                if (status != PaymentStatus.ProbablyCompleted && status != PaymentStatus.InProgress)
                {
                    View.Close();
                }
            }

            return res;
        }
    }
}
