/*
 * Epic-win popup provider that forwards all its options, including isVertical, to the base and
 * swaps in the Game132 view and controller. Everything else comes from EpicWinPopupProvider,
 * including the shared step configuration, the closed-event wiring and the teardown.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    using Pulse;
    using Pulse.Content;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Machines.Slots.Common.Analytics;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Machines.Slots.Common.Popups.Views;

    internal class Game132EpicWinPopupProvider : EpicWinPopupProvider
    {
        public Game132EpicWinPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            bool isVertical = false)
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, startAfterShortWinLines, isVertical)
        {
        }

        /// <summary>
        /// Called from the base constructor. It must add the controller to Controllers and call
        /// SubscribeEvents itself, as the base version it replaces does.
        /// </summary>
        protected override void CreateController()
        {
            EpicWinConfiguration config = newLobbyEpicWinConfiguration;
            var view = new Game132EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            EpicController = new Game132EpicWinPopupController(view, Container, config, _rteRateUsHandler,
                _stopBackgroundSound, _startAfterShortWinLines);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }
    }
}
