/*
 * Builds this game's epic-win popup. CreateController wraps the root, popup and sound scenes, the
 * lobby epic-win configuration and the slot analytics service in an EpicWinPopupView. It passes
 * that view to a game-specific controller, adds the controller to Controllers, and then subscribes
 * events.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Content;
using Solrivex.Machines.Slots.Common.Popups.Views;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    internal class Game59EpicWinPopupProvider : EpicWinPopupProvider
    {

        public Game59EpicWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, ITriggerHandler rteRateUsHandler,
        string sceneName, string soundSceneName, bool stopBackgroundSound = true)
               : base(container, contentManager, rteRateUsHandler, sceneName,soundSceneName, stopBackgroundSound) { }
        protected override void CreateController()
        {
            // The same configuration instance goes to both the view and the controller, so they
            // read identical settings.
            var configuration = newLobbyEpicWinConfiguration;

            var popupView = new EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, configuration,
                Container.GetService<SlotAnalytics>());

            EpicController = new Game59EpicWinPopupController(popupView, Container, configuration,
                _rteRateUsHandler, _stopBackgroundSound);

            Controllers.Add(EpicController);

            // Events are subscribed only after EpicController has been assigned and registered.
            SubscribeEvents();
        }
    }
}
