/*
 * Epic-win popup provider that creates a ManualEpicWinPopupController instead of the default
 * controller and hands it out through GetController. The constructor forwards every setting to the
 * base provider. CreateController builds the view from the provider's root, popup and sound scenes
 * with the lobby epic-win configuration and slot analytics, registers the controller, then
 * subscribes events.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup
{
    internal class ManualEpicWinPopupProvider : EpicWinPopupProvider
    {
        public ManualEpicWinPopupProvider(Pulse.ServiceContainer container,
            IHierarchicContentManager contentManager, ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            bool isVertical = false,
            System.Collections.Generic.List<string> featureGroups = null,
            bool ignoreOnStartRespins = false)
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound,
                startAfterShortWinLines, isVertical, featureGroups, ignoreOnStartRespins)
        {
        }

        protected override void CreateController()
        {
            // The lobby configuration serves both the view and the controller.
            var epicWinConfiguration = newLobbyEpicWinConfiguration;

            var view = new EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, epicWinConfiguration,
                 Container.GetService<SlotAnalytics>());

            EpicController = new ManualEpicWinPopupController(view, Container, epicWinConfiguration, _rteRateUsHandler,_stopBackgroundSound, _startAfterShortWinLines);
            // Registered in Controllers before SubscribeEvents runs.
            Controllers.Add(EpicController);
            SubscribeEvents();
        }

        public ManualEpicWinPopupController GetController()
        {
            // The as cast yields null if EpicController holds any other controller type.
            return EpicController as ManualEpicWinPopupController;
        }
    }
}
