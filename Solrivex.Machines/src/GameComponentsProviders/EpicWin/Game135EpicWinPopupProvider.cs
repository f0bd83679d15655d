/*
 * Epic-win popup provider that uses the Game135 view and controller and forwards all its options
 * to the base. It exposes the created controller to callers through GetController.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    using Pulse;
    using Pulse.Content;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Machines.Slots.Common.Analytics;
    using Solrivex.Machines.Slots.Common.Popups.Views;

    internal class Game135EpicWinPopupProvider : EpicWinPopupProvider
    {
        public Game135EpicWinPopupProvider(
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
        /// Runs during the base constructor, so EpicController is already set by the time this
        /// subclass's constructor returns.
        /// </summary>
        protected override void CreateController()
        {
            EpicWinConfiguration config = newLobbyEpicWinConfiguration;
            var view = new Game135EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            EpicController = new Game135EpicWinPopupController(view, Container, config, _rteRateUsHandler,
                _stopBackgroundSound, _startAfterShortWinLines);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }

        /// <summary>
        /// Returns the controller typed as the base EpicWinPopupController; it is null after
        /// Deinitialize has run.
        /// </summary>
        public Solrivex.Machines.Slots.Common.Popups.Controllers.EpicWinPopupController GetController()
        {
            return EpicController;
        }
    }
}
