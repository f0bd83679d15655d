/*
 * Supplies this game's epic win popup. CreateController builds the game's extended view from the
 * lobby epic win configuration and pairs it with Game175ExtendedEpicWinPopupController.
 * Constructor arguments go straight to the base provider, and CreateController later forwards its
 * stored copies.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    internal class Game175ExtendedEpicWinPopupProvider : EpicWinPopupProvider
    {
        private IHierarchicContentManager _contentManager;

        /// <summary>
        /// The base receives a fixed false between startAfterShortWinLines and featureGroups.
        /// </summary>
        public Game175ExtendedEpicWinPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            List<string> featureGroups = null,
            bool ignoreOnStartRespins = false) : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, startAfterShortWinLines, false, featureGroups, ignoreOnStartRespins)
        {
        }

        protected override void CreateController()
        {
            var configuration = newLobbyEpicWinConfiguration;
            var view = new Game175ExtendedEpicWinPopupView(RootScene, PopupScene, PopupSoundScene, configuration, Container.GetService<SlotAnalytics>());

            // The controller gets the same configuration object as the view, plus the stored
            // handler, flags and feature groups.
            EpicController = new Game175ExtendedEpicWinPopupController(view, Container, configuration,
                _rteRateUsHandler, _stopBackgroundSound, _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
            Controllers.Add(EpicController);

            // Runs only after EpicController has been assigned and added to Controllers.
            SubscribeEvents();
        }
    }
}
