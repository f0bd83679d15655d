/*
 * Uses the base epic-win setup but builds a Game127EpicWinPopupController with the standard view.
 * It always passes false to the base for startAfterShortWinLines, so the controller is created
 * with that flag off.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    using Pulse;
    using Pulse.Content;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Machines.Slots.Common.Analytics;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Machines.Slots.Common.Popups.Views;

    internal class Game127EpicWinPopupProvider : EpicWinPopupProvider
    {
        /// <summary>
        /// This is the class's own reference to the content manager. It is assigned only after the
        /// base constructor, including its CreateController call, has finished.
        /// </summary>
        private IHierarchicContentManager _contentManager;

        public Game127EpicWinPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false)
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, false)
        {
            _contentManager = contentManager;
        }

        protected override void CreateController()
        {
            EpicWinConfiguration config = newLobbyEpicWinConfiguration;
            var view = new EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            EpicController = new Game127EpicWinPopupController(view, Container, config, _rteRateUsHandler,
                _stopBackgroundSound, _startAfterShortWinLines);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }

        /// <summary>
        /// Runs the base teardown first, then disposes the manager held in this field if it is
        /// still set, and clears it.
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();

            if (_contentManager != null)
            {
                _contentManager.Dispose();
                _contentManager = null;
            }
        }
    }
}
