/*
 * Shows the end-of-free-spins popup for Game166: the provider builds one popup view and a
 * controller that drives it. The controller's ShowPopup reads the current and previous spin
 * responses to choose the spin count and the win to display. The respin names and base-game
 * free-spin group names given to the provider pass into the controller and steer both those
 * numbers and the state and mode sent to the view. ShowPopup then fills the view, may turn on a
 * rebuy offer, clears the response's win lines and positions, and sets the mode picker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.EndFreeSpinsPopup
{
    internal class Game166ExtendedEndFreeSpinsPopupController : ExtendedEndFreeSpinsPopupController
    {
        /// <summary>
        /// Resolved from the container on first access and reused after that; the only caller here
        /// is the non-"free" finish path in ShowPopup.
        /// </summary>
        private ITotalWinController _totalWinController;

        private ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game166ExtendedEndFreeSpinsPopupController(ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false, string[] respinsName = null, string[] baseGameFS = null, bool useViewUpdater = false) : base(popupView, container, stopBackgroundSound, useFreespinMode, respinsName, baseGameFS, useViewUpdater, true, null)
        {
        }

        /// <summary>
        /// Declared async void, so it returns to its caller at the rebuy product-caching await;
        /// everything after that await, including clearing win lines and setting the mode, runs
        /// only once caching completes.
        /// </summary>
        public override async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            View.CloseClicked += OnCloseClicked;

            // A null or fake response returns here with the close handler already attached and the
            // view left untouched.
            if (currentResponse == null || currentResponse.IsFakeResponse) return;

            // With no FreeSpinsInfo both values stay zero, so the win node is hidden and zero
            // spins are shown.
            var freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // On finish, the spin count is the previous response's group UsedCount plus its
                // Count; for example, a previous group with UsedCount 8 and Count 2 gives 10.
                if (currentResponse.FreeSpinsInfo.Event == "finished")
                {
                    freeSpinsCount = previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() + previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
                    // Groups not named "free" show only their own group win, while the "free"
                    // group shows the accumulated FreeSpinsInfo TotalWin.
                    totalWin = currentResponse.FreeSpinsInfo.Name != "free" ? currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Win.GetValueOrDefault() : currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                    // When a non-"free" group's win differs from the overall TotalWin, the
                    // total-win controller receives the overall figure first, the group win
                    // second, and 600 as the third argument.
                    if (currentResponse.FreeSpinsInfo.Name != "free" && currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() != totalWin)
                        TotalWinController.AddTotalWin((currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault()), totalWin, 600);
                }
                else if ((currentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
                         (currentResponse.FreeSpinsInfo.Event == "finished" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Count > 1)) &&
                         currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
                {
                    // Switching into a base-game free-spin group takes the count from the previous
                    // response's group and the win from the first listed group whose name differs
                    // from the current one; with two groups, that is the group being left.
                    freeSpinsCount = previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault() + previousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
                    totalWin = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name != currentResponse.FreeSpinsInfo.Name).Win.GetValueOrDefault();
                }
                else if (RespinsName.Any(x => x == currentResponse.FreeSpinsInfo.Name) && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
                {
                    // A respin group running alongside a base-game free-spin group reports its own
                    // used spins, but the whole response's TotalWin instead of a FreeSpinsInfo
                    // total.
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
                    totalWin = currentResponse.TotalWin;
                }
                else
                {
                    // Any other case uses the current group's used spins and the FreeSpinsInfo
                    // TotalWin.
                    freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
                    totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                }
            }

            View.RestartStateMachine();

            if (UseFreespinMode)
            {
                if (currentResponse.FreeSpinsInfo != null)
                {
                    // The posted state is the current group name, except on a switch into a
                    // base-game group: then it is the respin name equal to the previous response's
                    // group name, or the first respin name if none matches. With the default names
                    // and a previous "freeRespin" group, "freeRespin" is posted.
                    var state = currentResponse.FreeSpinsInfo.Name;
                    if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                        state = RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name) ?? RespinsName.FirstOrDefault();
                    View.PostEvent(new ParamEvent<string>(state));
                }
            }

            if (UseViewUpdater)
            {
                var viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }

            // The view is displayed before its fields are set, and the win node is shown only when
            // the win is positive.
            View.Display();
            View.SetWinNode(totalWin > 0);
            View.SetTotalWin(totalWin, true);
            View.SetSpinsWin(freeSpinsCount);

            // Rebuy is switched off first, so it stays off unless every check below passes: a
            // rebuy offer whose payment option matches this group, the feature enabled, this game
            // listed, and popup mode off.
            View.SetRebuyState(false, null);
            if (currentResponse.FreeSpinReBuyInfo != null && currentResponse.FreeSpinsInfo != null &&
                currentResponse.FreeSpinsInfo.Name == currentResponse.FreeSpinReBuyInfo.PaymentOption?.Name)
            {
                var session = Container.GetService<SlotSession>();
                var isFeatureEnabled = ClientProperties.Get("features.reBuyFreeSpins.enabled", false);
                var isPopup = ClientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                string[] games = null;
                if (ClientProperties.KeyExists("features.reBuyFreeSpins.games"))
                {
                    // Game ids are a ';'-separated list, so "a;b" enables games a and b; when the
                    // key is missing, games stays null and rebuy stays off.
                    games = ClientProperties.Get<string>("features.reBuyFreeSpins.games", "")
                        .Split(new char[] { ';' });
                }
                if (isFeatureEnabled && games != null && games.Length > 0
                    && games.Contains(session.GameId) && !isPopup)
                {
                    var productPrice = currentResponse.FreeSpinReBuyInfo.PaymentOption;
                    // The product is cached before the rebuy state is switched on with that
                    // payment option.
                    await PriceFormatter.ProductCache.CacheProduct(false, productPrice.ProviderProductId);
                    View.SetRebuyState(true, productPrice);
                }
            }

            currentResponse?.ClearWinLines();
            currentResponse?.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // The mode follows the same rule as the posted state above: on a switch into a
                // base-game group it is the matching or first respin name, otherwise the
                // provider's current mode; a null value becomes an empty string.
                if (currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Event == "groupSwitched" && BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                {
                    var correctMode = RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name) ?? RespinsName.FirstOrDefault();
                    View.SetMode(freeSpinsModeProvider.ModePickerId, correctMode ?? "");
                }
                else
                {
                    View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                }
            }
        }
    }

    /// <summary>
    /// Builds a Game166 end-of-free-spins popup whose controller receives the respin and base-game
    /// group names stored by this provider.
    /// </summary>
    internal class Game166EndFreeSpinsPopupProvider : ExtendedEndFreeSpinsPopupProvider
    {
        public Game166EndFreeSpinsPopupProvider(ServiceContainer container
            , IHierarchicContentManager contentManager
            , string sceneName = "scene_mobile.scene"
            , bool stopBackgroundSound = false
            , bool useFreespinMode = false
            , bool closeOnAnimFinished = false
            , string[] respinsName = null
            , string[] baseGameFS = null
            , bool useViewUpdater = false
        ) : base(container, contentManager, sceneName, stopBackgroundSound, useFreespinMode, closeOnAnimFinished, respinsName, baseGameFS, useViewUpdater)
        {
            // Respin names default to a single "freeRespin" entry; base-game group names have no
            // default and may stay null.
            _respinsName = respinsName ?? new[] { "freeRespin" };
            _baseGameFS = baseGameFS;
        }

        protected override void CreateOverridedComponents(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false,
            bool useViewUpdater = false)
        {
            // The view uses the container's end-free-spins price formatter, and the controller
            // gets that same view plus the stored names before it is added to Controllers.
            _view = new ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController>(RootScene, PopupScene
                , container.GetService<EndFreeSpinsPriceFormatter>()
                , closeOnAnimFinished, null);
            var controller = new Game166ExtendedEndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode, _respinsName, _baseGameFS, useViewUpdater);
            Controllers.Add(controller);
        }
    }
}
