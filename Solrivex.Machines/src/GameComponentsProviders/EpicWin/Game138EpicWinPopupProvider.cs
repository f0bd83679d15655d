/*
 * Epic-win popup provider for Game138 that builds its own view and controller on the shared step
 * configuration. Callers can reach the controller through GetController.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    using Pulse;
    using Pulse.Content;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Machines.Slots.Common.Analytics;
    using Solrivex.Machines.Slots.Common.Popups.Views;

    internal class Game138EpicWinPopupProvider : EpicWinPopupProvider
    {
        public Game138EpicWinPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            bool isVertical = false)
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound,
                startAfterShortWinLines, isVertical)
        {
        }

        /// <summary>
        /// Registering the controller and calling SubscribeEvents are repeated here because the
        /// base version is replaced, not called. Without them the controller would not be tracked
        /// in Controllers and EpicWinClosed would not fire.
        /// </summary>
        protected override void CreateController()
        {
            EpicWinConfiguration config = newLobbyEpicWinConfiguration;
            var view = new Game138EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            EpicController = new Game138EpicWinPopupController(view, Container, config, _rteRateUsHandler,
                _stopBackgroundSound, _startAfterShortWinLines);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }

        /// <summary>
        /// Returns the current EpicController, which callers must null-check once Deinitialize has
        /// cleared it.
        /// </summary>
        public Solrivex.Machines.Slots.Common.Popups.Controllers.EpicWinPopupController GetController()
        {
            return EpicController;
        }
    }
}
