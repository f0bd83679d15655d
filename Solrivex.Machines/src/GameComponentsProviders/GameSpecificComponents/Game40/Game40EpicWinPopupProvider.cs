/*
 * Passes its arguments to the shared epic-win provider. When asked to create the controller, it
 * builds the Game40 view and controller from the new-lobby configuration, registers the controller
 * and subscribes to events.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    using Pulse;
    using Solrivex.Features.Triggers.Services;
    using Pulse.Content;
    using ReelEngine.NetAPI;
    using Solrivex.Machines.Slots.Common;
    using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
    using Solrivex.Machines.Slots.Common.Analytics;

    class Game40EpicWinPopupProvider : EpicWinPopupProvider
    {
        public Game40EpicWinPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            string featureGroup = null) :
            base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, startAfterShortWinLines)         { }

        /// <summary>
        /// View and controller share one configuration object; the controller gets the stored
        /// stop-background flag while startAfterShortWinLines stays at its default of false.
        /// </summary>
        protected override void CreateController()
        {
            var config = newLobbyEpicWinConfiguration;
            var view = new Game40EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            EpicController = new Game40EpicWinPopupController(view, Container, config, _rteRateUsHandler, _stopBackgroundSound);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }
    }
}
