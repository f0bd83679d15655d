/*
 * Supplies the epic-win popup component of a slot machine using the extended view and controller
 * types. The constructor forwards its options to the base provider. CreateController pairs a new
 * ExtendedEpicWinPopupView with an ExtendedEpicWinPopupController over one configuration and adds
 * the controller to Controllers.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine.States;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    internal class ExtendedEpicWinPopupProvider : EpicWinPopupProvider
    {
        private IHierarchicContentManager _contentManager;
        
        /// <summary>
        /// The base receives a fixed false between startAfterShortWinLines and featureGroups, so
        /// callers cannot set that option through this provider; every other argument is forwarded
        /// as given.
        /// </summary>
        public ExtendedEpicWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler, string sceneName, string soundSceneName, bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false, List<string> featureGroups = null, bool ignoreOnStartRespins = false) 
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, 
            startAfterShortWinLines, false, featureGroups, ignoreOnStartRespins)
        {
        }

        /// <summary>
        /// Builds the extended view and controller from the new-lobby configuration and registers
        /// the controller before subscribing events, so the events reach it.
        /// </summary>
        protected override void CreateController()
        {
            // Read once so the view and the controller are handed the same configuration object.
            var newLobbyEpicWinConfiguration = this.newLobbyEpicWinConfiguration;
            // SlotAnalytics is resolved from the container at creation time rather than stored on
            // the provider.
            var v = new ExtendedEpicWinPopupView(RootScene, PopupScene, PopupSoundScene, newLobbyEpicWinConfiguration, Container.GetService<SlotAnalytics>());
            // ignoreOnStartRespins reaches the controller only through this call; the controller's
            // BuildShortPopupAction and BuildPopupAction read it.
            EpicController = new ExtendedEpicWinPopupController(v, Container, newLobbyEpicWinConfiguration, _rteRateUsHandler, _stopBackgroundSound, _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }
    }
}
