/*
 * Supplies the epic-win popup for this variant by overriding controller creation. CreateController
 * builds a Game195 view over the RootScene, PopupScene and PopupSoundScene held by the base class
 * and hands it to a Game195 controller, which changes the state-machine hooks the popup runs from.
 * The constructor only forwards its arguments to the base.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    internal class Game195ExtendedEpicWinPopupProvider : ExtendedEpicWinPopupProvider
    {
        private IHierarchicContentManager _contentManager;

        public Game195ExtendedEpicWinPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager, ITriggerHandler rteRateUsHandler,
            string sceneName, string soundSceneName, bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false, List<string> featureGroups = null,
            bool ignoreOnStartRespins = false) : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound,
       startAfterShortWinLines, featureGroups, ignoreOnStartRespins)
        {
        }
       
        /// <summary>
        /// Replaces the base controller with the Game195 view and controller, passing on the same
        /// options.
        /// </summary>
        protected override void CreateController()
        {
            // One configuration object is shared, so the view and the controller read the same
            // epic-win settings.
            var config = newLobbyEpicWinConfiguration;
            var view = new Game195ExtendedEpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            // The option flags come from base-class fields rather than constructor parameters, so
            // the controller gets whatever the base stored for them.
            EpicController = new Game195ExtendedEpicWinPopupController(view, Container, config, _rteRateUsHandler, _stopBackgroundSound,
                                                                       _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
            // The controller is registered before the subscription, so the event hookup can reach
            // it.
            Controllers.Add(EpicController);
			SubscribeEvents();
        }
    }
}
