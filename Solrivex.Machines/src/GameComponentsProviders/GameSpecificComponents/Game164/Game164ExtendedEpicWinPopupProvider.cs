/*
 * Builds the game 164 epic-win popup. CreateController pairs a Game164ExtendedEpicWinPopupView
 * with a Game164ExtendedEpicWinPopupController, both using newLobbyEpicWinConfiguration, then
 * registers the controller and subscribes events. GetController exposes that controller.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    internal class Game164ExtendedEpicWinPopupProvider : EpicWinPopupProvider
    {
        private IHierarchicContentManager _contentManager;

        /// <summary>
        /// The base call receives a literal false between startAfterShortWinLines and
        /// featureGroups, and every other argument is forwarded as given.
        /// </summary>
        public Game164ExtendedEpicWinPopupProvider(
            ServiceContainer container, 
            IHierarchicContentManager contentManager, 
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            List<string> featureGroups = null,
            bool ignoreOnStartRespins = false) 
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, startAfterShortWinLines,false, featureGroups, ignoreOnStartRespins)
        {
        }

        protected override void CreateController()
        {
            var localConfig = newLobbyEpicWinConfiguration;
            var view = new Game164ExtendedEpicWinPopupView(RootScene, PopupScene, PopupSoundScene, localConfig, Container.GetService<SlotAnalytics>());
            // The controller shares the view's configuration instance and receives the flags
            // stored by the base constructor.
            EpicController = new Game164ExtendedEpicWinPopupController(view, Container, localConfig, _rteRateUsHandler, _stopBackgroundSound, _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
            Controllers.Add(EpicController);
            // Subscription follows registration, so EpicController and Controllers are already
            // populated when it runs.
            SubscribeEvents();
        }
        /// <summary>
        /// Returns the controller assigned in CreateController; before that method runs, it returns
        /// whatever EpicController already holds.
        /// </summary>
        public Solrivex.Machines.Slots.Common.Popups.Controllers.EpicWinPopupController GetController()
        {
            return EpicController;
        }
    }
}
