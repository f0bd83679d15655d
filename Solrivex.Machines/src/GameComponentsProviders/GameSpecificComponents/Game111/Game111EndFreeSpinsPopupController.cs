/*
 * Drives the end-of-free-spins popup for one game. It fills the view with the spin count, the
 * total win and a page state picked from the spin response. It offers a paid rebuy of free spins
 * when client properties allow it, and it resumes the game state machine when the popup closes.
 * ShowPopup is the entry point. A close during a "freeRespin" round that also holds a "free" group
 * shows the popup a second time through ShowPopupAfterRespin instead of resuming, and the shared
 * _isSecondShow flag tells the two closes apart.
 */
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Payments.PriceFormatting;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    class Game111EndFreeSpinsPopupController : BaseSlotPopupController<Game111EndFreeSpinsPopupView<Game111EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        /// <summary>
        /// When true, the popup's state machine gets a mode event right after it is restarted: the
        /// free spins info name on the first show, or "free" on the second.
        /// </summary>
        private bool _useFreespinMode;
        private IBonusSharer _sharer;
        private readonly IPriceFormatter _priceFormatter;
        private SlotSession _slotSession;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game111EndFreeSpinsPopupController(Game111EndFreeSpinsPopupView<Game111EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false)
            : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();

            // OnClosePopup reads the current and previous responses from this listener's
            // StateMachine and resumes it.
            StateMachineListener = new Game111EndFreeSpinsPopupMachineListener(container, this);
            // Rebuy button clicks raise ReBuySpins on the view, which starts the payment flow in
            // TryReBuyFreeSpins.
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += OnClosePopup;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();

            // This handler is attached after OnClosePopup, so sharing runs after the state machine
            // has been resumed; the close that only shows the follow-up popup skips it.
            View.Closed += () =>
            {
                // Sharing stays off when the property is missing.
                var isEnabled = _clientProperties.Get("sharing.freeSpins.enabled", false);
                if (isEnabled && !_isSecondShow)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

        /// <summary>
        /// True between the first and second close of a respin round. OnClosePopup sets it, and the
        /// sharing handler reads it and skips sharing while it is true.
        /// </summary>
        private bool _isSecondShow = false;

        private void OnClosePopup()
        {
            var currentResponse = StateMachineListener.StateMachine.CurrentResponse;
            // Example: a response named "freeRespin" with a group named "free" shows the popup
            // again on the first close. The second close finds the flag true and resumes. Any
            // other response resumes on the first close.
            if (currentResponse.FreeSpinsInfo?.Name == "freeRespin" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free") && !_isSecondShow)
            {
                ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse, StateMachineListener.StateMachine.PreviousResponse);
                _isSecondShow = true;
            }
            else
            {
                _isSecondShow = false;
                // Resetting the flag before resuming makes the next round start from a first show
                // and lets the sharing handler run for this close.
                StateMachineListener.StateMachine.Resume();
            }
        }

        /// <summary>
        /// Second show of a respin round. The spin count comes from the "free" group's UsedCount
        /// instead of TotalFreeSpins, the page goes to the plain win or lose state, and the mode is
        /// always "free".
        /// </summary>
        private async void ShowPopupAfterRespin(ReelEngine.NetAPI.ISpinResponse currentResponse, ReelEngine.NetAPI.ISpinResponse previousResponse)
        {            
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // OnClosePopup has already checked that a "free" group exists, so FirstOrDefault
                // finds one here. A missing UsedCount counts as 0.
                freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free").UsedCount ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }

            // The view's state machine is restarted before any event is posted, so the mode and
            // win states start from a fresh machine.
            View.RestartStateMachine();
            if (_useFreespinMode)
            {
                string state = ("free");
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            // An empty state string makes the view choose "win" when totalWin is above zero and
            // "lose" otherwise.
            View.SetWinNode(totalWin > 0, "");
            // The buttons are reset to the default state first; rebuy is turned on only when every
            // check below passes.
            View.SetRebuyState(false, null);
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                SlotSession session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                // The property holds game ids separated by semicolons; for example, "g1;g2"
                // enables rebuy for just those two ids. An absent key gives null, which keeps
                // rebuy off.
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
                // An isPopup value of true keeps the in-page rebuy off.
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // The product is cached and awaited before the rebuy state is set, and
                    // SetRebuyState passes this product id to the price formatter.
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);
                    View.SetRebuyState(true, paymentOption);
                }
            }

            // Win lines and positions are cleared only after all win values have been read from
            // the response.
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            // The mode is set only when an IFreeSpinsModeProvider is registered.
            IFreeSpinsModeProvider freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, "free");
            }
        }

        /// <summary>
        /// First show. The spin count comes from TotalFreeSpins and the total win from
        /// FreeSpinsInfo, both 0 when that info is null. The page state is chosen from the special
        /// symbol groups.
        /// </summary>
        public async void ShowPopup(ReelEngine.NetAPI.ISpinResponse currentResponse)
        {
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins ?? 0;
                totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
            }
            
            View.RestartStateMachine();
            if (_useFreespinMode && currentResponse.FreeSpinsInfo != null)
            {
                string state = (currentResponse.FreeSpinsInfo.Name);
                View.PostEvent(new ParamEvent<string>(state));
            }
            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);

    
            // The prize groups come from the state machine's CurrentResponse, not from the
            // currentResponse parameter.
            ReelEngine.GameStateMachine.GameStateMachine <ReelEngine.NetAPI.ISpinResponse> gsm = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var groups = gsm.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "WheelPrizeWin").ToList();
            var winGroups = gsm.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "ReelPrizeWinSum").ToList();
         
            string stateFS = "";
            // Only a round whose groups switched, or a "freeRespin" round, gets a prize page
            // state. Other rounds use plain win or lose and show the free spins total win.
            if (gsm.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched" || gsm.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin")
            {
                if (groups!= null && groups.Count != 0)
                {
                    // topWin shows the first ReelPrizeWinSum group's jackpot win, or 0 when there
                    // is none.
                    View.SetTextById("topWin", winGroups.FirstOrDefault()?.TotalJackPotWin ?? 0);
                    // The state comes from the first WheelPrizeWin group. The coins subtype gives
                    // "coins", and symbol 0 turns that into "grand" and symbol 8 into "major".
                    // Example: coins with symbol 8 writes the group's jackpot win to "majorWin".
                    if (groups.FirstOrDefault().SubType == "coins")
                    {
                        stateFS = "coins";
                        if (groups.FirstOrDefault().SymbolId == 0)
                        {
                            stateFS = "grand";
                        }
                        if (groups.FirstOrDefault().SymbolId == 8)
                        {
                            stateFS = "major";
                        }
                        View.SetTextById(stateFS+"Win", groups.FirstOrDefault().TotalJackPotWin ?? 0);                      
                    }
                    else if (groups.FirstOrDefault().SubType == "mult")
                    {
                        // The mult subtype sets "mult" only for symbols 2, 5, 11 and 14. For any
                        // other symbol stateFS stays empty, but multWin is still written.
                        if (groups.FirstOrDefault().SymbolId == 2 || groups.FirstOrDefault().SymbolId == 5 || groups.FirstOrDefault().SymbolId == 11 || groups.FirstOrDefault().SymbolId == 14)
                        {
                            stateFS = "mult";
                        }
                        View.SetTextById("multWin", groups.FirstOrDefault().TotalJackPotWin ?? 0);                        
                    }     
                }
                else
                {
                    View.SetTextById("topWin", winGroups.FirstOrDefault()?.TotalJackPotWin ?? 0);
                    // When there are no wheel prize groups, the state is "regular".
                    stateFS = "regular";
                }                  
                var groupsReels = gsm.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");
                bool isExistSuperRespin = false;
                // Any ReelPrize group with subtype RespinUpgraded adds "_super". For example,
                // "major" becomes "major_super" and "regular" becomes "regular_super".
                foreach (var groupReel in groupsReels)
                {
                    if (groupReel.SubType == "RespinUpgraded") isExistSuperRespin = true;
                }
                
                if (isExistSuperRespin)
                {
                    stateFS += "_super";
                }
                // In a prize round the totalWin label shows the response's TotalWin instead of the
                // free spins total.
                View.SetTextById("totalWin", currentResponse.TotalWin);
            }
            else
            {
                View.SetTextById("totalWin", totalWin);
            }
            // A non-empty stateFS overrides the view's win or lose choice; an empty one falls back
            // to totalWin > 0.
            View.SetWinNode(totalWin > 0, stateFS);
            View.SetRebuyState(false, null);
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                SlotSession session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
                if (isFeatureEnabled && games != null && games.Length > 0 && games.Contains(session.GameId) && !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo?.PaymentOption;
                    await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId).ConfigureAwait(true);
                    View.SetRebuyState(true, paymentOption);
                }
            }

          

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            IFreeSpinsModeProvider freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // A null current mode is sent as an empty string.
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode??"");
            }
        }

        /// <summary>
        /// Declared async void so it can be attached to the view's parameterless ReBuySpins event;
        /// the returned result is discarded.
        /// </summary>
        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// Starts a payment for the rebuy offer in the state machine's current response, using the
        /// offer's SpinCount and Price read through .Value. With no offer nothing happens. The
        /// returned ReBuyFreeSpinsResult is always the new, unfilled instance.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> gameStateMachine = Container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            IReBuyFreeSpinsHandler reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();

            ReBuyFreeSpinsResult res = new ReBuyFreeSpinsResult();
            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, gameStateMachine.CurrentResponse);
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
