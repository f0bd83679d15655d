/*
 * Builds the epic-win popup for this game from the base provider's scenes and swaps in a
 * game-specific controller. The constructor forwards its arguments to the base unchanged, except
 * for a fixed false placed between startAfterShortWinLines and featureGroups. CreateController
 * then builds the view, the controller and the event subscriptions, in that order.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Content;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    internal class Game128EpicWinPopupProvider : EpicWinPopupProvider
    {
        private IHierarchicContentManager _contentManager;

        /// <summary>
        /// Callers cannot override the fixed false argument, because this constructor does not
        /// expose it. Every other option goes to the base in the order the caller supplied it.
        /// </summary>
        public Game128EpicWinPopupProvider(ServiceContainer container,
                                                IHierarchicContentManager contentManager,
                                                ITriggerHandler rteRateUsHandler,
                                                string sceneName,
                                                string soundSceneName,
                                                bool stopBackgroundSound = true, 
                                                bool startAfterShortWinLines = false,
                                                List<string> featureGroups = null,
                                                bool ignoreOnStartRespins = false) : base(container, contentManager, rteRateUsHandler,
                                                    sceneName, soundSceneName,
                                                    stopBackgroundSound, startAfterShortWinLines, false,
                                                    featureGroups, ignoreOnStartRespins)
        {
        }
        /// <summary>
        /// The view is built from the inherited RootScene, PopupScene and PopupSoundScene, plus the
        /// analytics service taken from the container. SubscribeEvents is called last, after
        /// EpicController has been assigned and added to Controllers.
        /// </summary>
        protected override void CreateController()
        {
            var newCfg = newLobbyEpicWinConfiguration;
            // One configuration object goes to both the view and the controller, so both read the
            // same settings.
            var view = new EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, newCfg, Container.GetService<Common.Analytics.SlotAnalytics>());
            EpicController = new Game128EpicWinPopupController(view, Container, newCfg, _rteRateUsHandler, _stopBackgroundSound, _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }
    }
}
