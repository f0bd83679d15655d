/*
 * Supplies Game165's epic win popup by creating a Game165EpicWinPopupController in place of the
 * base provider's controller. CreateController builds the extended popup view from the root, popup
 * and sound scenes, with analytics attached, registers the controller, then subscribes events.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    internal class Game165ExtendedEpicWinPopupProvider : EpicWinPopupProvider
    {
        public Game165ExtendedEpicWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName, string soundSceneName, bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false, List<string> featureGroups = null, bool ignoreOnStartRespins = false) :
            base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName,
                stopBackgroundSound, startAfterShortWinLines, false, featureGroups, ignoreOnStartRespins)
        {
        }

        protected override void CreateController()
        {
            var config = newLobbyEpicWinConfiguration;
            var view = new ExtendedEpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config,
                Container.GetService<SlotAnalytics>());

            EpicController = new Game165EpicWinPopupController(view, Container, config, _rteRateUsHandler,
                _stopBackgroundSound, _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
            // The controller joins Controllers before SubscribeEvents runs, so it is already in
            // the list when events are wired.
            Controllers.Add(EpicController);
            SubscribeEvents();
        }
    }
}
