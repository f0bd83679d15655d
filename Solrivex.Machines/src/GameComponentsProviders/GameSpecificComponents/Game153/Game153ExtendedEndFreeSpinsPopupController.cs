/*
 * Shows the end-of-free-spins popup with a spin count and total win that depend on how the free
 * spins ended. It also selects the popup state and mode, and optionally offers a rebuy. It
 * compares FreeSpinsInfo names and events against the respin names and base-game group names from
 * the base controller. When a respin round hands play back to a base-game group, the popup shows
 * the respin that just ended. The steps run in order: view state, display values, rebuy, clearing
 * wins, then setting the mode.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    internal class Game153ExtendedEndFreeSpinsPopupController : ExtendedEndFreeSpinsPopupController
    {
        public Game153ExtendedEndFreeSpinsPopupController(
            ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController> popupView,
            ServiceContainer container,
            bool stopBackgroundSound,
            bool useFreespinMode = false,
            string[] respinsName = null,
            string[] baseGameFS = null,
            bool useViewUpdater = false) :
            base(popupView, container, stopBackgroundSound, useFreespinMode, respinsName, baseGameFS, useViewUpdater)
        {
        }        

        public override async void ShowPopup(
            ISpinResponse currentResponse,
            ISpinResponse previousResponse)
        {
            // Both totals stay zero when the response has no FreeSpinsInfo.
            int freeSpinsCount = 0;
            double totalWin = 0;

            if (currentResponse.FreeSpinsInfo != null)
            {
                // This branch covers leaving for a base-game group: either the group switched, or
                // the round finished with more than one group. In either case at least one group
                // must be a base-game group.
                if ((currentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
                     (currentResponse.FreeSpinsInfo.Event == "finished" &&
                             currentResponse.FreeSpinsInfo.FreeSpinGroups.Count > 1)) &&
                         currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
                {
                    // The count comes from the previous response's group: used plus remaining,
                    // with null treated as 0. For example, 8 used and 2 remaining shows 10.
                    freeSpinsCount = (previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0) +
                                         (previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count ?? 0);
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
                    if (currentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "StoredFsWin"))
                    {
                        // Any stored free-spin jackpot win is subtracted from the shown total. For
                        // example, a TotalWin of 500 with a StoredFsWin of 120 shows 380. Only the
                        // first StoredFsWin group counts.
                        totalWin = totalWin - (currentResponse.SpecialSymbolGroups
                                       .FirstOrDefault(arg =>
                                           arg.Type == "StoredFsWin")?.TotalJackPotWin ?? 0);
                    }
                }
                else if (RespinsName.Any(x => x == currentResponse.FreeSpinsInfo.Name) &&
                         currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
                {
                    // This branch and the final one compute the same values. The count is spins
                    // used in the current group.
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0;
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
                }
                else
                {
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0;
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin ?? 0;
                }
            }

            View.RestartStateMachine();
            // By default the state is the current free spins name.
            var state = currentResponse.FreeSpinsInfo.Name;
            if (UseFreespinMode)
            {
                // On a switch back into a base-game group, the state becomes the previous respin
                // name if it is listed. Otherwise it falls back to the first respin name.
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" &&
                    BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                    state =
                        (RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name)
                         ?? RespinsName.FirstOrDefault());
                View.PostEvent(new ParamEvent<string>(state));
            }

            if (UseViewUpdater)
            {
                IFreeSpinsPopupViewUpdater viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
                // The view updater is optional. Nothing happens if it is not registered.
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }

            View.Display();
            // The win node is shown only for a positive total.
            View.SetWinNode(totalWin > 0);
            View.SetTotalWin(totalWin, true);
            View.SetSpinsWin(freeSpinsCount);
            // Rebuy starts off and is enabled only below.
            View.SetRebuyState(isRebuy: false, option: null);

            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = ClientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
                var isPopup = ClientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
                // The games setting is a semicolon-separated list of game ids. It is null when the
                // key is absent.
                var games = ClientProperties.KeyExists("features.reBuyFreeSpins.games")
                    ? ClientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';')
                    : null;

                // Rebuy is offered only when all of these hold: the feature is enabled, this
                // session's game is listed, and rebuy is not set to use a popup.
                if (isFeatureEnabled && games != null && games.Length != 0 && games.Contains(session.GameId) &&
                    !isPopup)
                {
                    var paymentOption = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // ShowPopup is async void, so the caller gets control back here if caching
                    // does not finish at once. Clearing the win lines and setting the mode happen
                    // only after caching completes.
                    await PriceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId);
                    View.SetRebuyState(isRebuy: true, option: paymentOption);
                }
            }

            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                if (currentResponse.FreeSpinsInfo.Event =="groupSwitched" && BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                {
                    // This uses the same respin choice as the state above so the mode picker
                    // agrees with the posted state. A null result becomes an empty string.
                    var correctMode = RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name)
                                      ?? RespinsName.FirstOrDefault();
                    View.SetMode(freeSpinsModeProvider.ModePickerId, correctMode ?? "");
                }
                else
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                }
            }
        }
    }
}
