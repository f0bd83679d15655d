/*
 * Creates the Game187 epic-win popup stack. The constructor hands the container, content manager,
 * rate-us handler, scene names and behaviour flags to the base provider unchanged.
 * CreateController then builds a view from the provider's root, popup and sound scenes, using the
 * lobby epic-win configuration and the SlotAnalytics service. It wraps that view in the Game187
 * controller, records the controller, and subscribes to events only after that.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    class Game187ExtendedEpicWinPopupProvider : ExtendedEpicWinPopupProvider
    {
        public Game187ExtendedEpicWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            List<string> featureGroups = null,
            bool ignoreOnStartRespins = false)
            : base(
                container,
                contentManager,
                rteRateUsHandler,
                 sceneName,
                 soundSceneName,
                stopBackgroundSound,
                startAfterShortWinLines,
                 featureGroups,
                 ignoreOnStartRespins
                 )
        { }

        /// <summary>
        /// The same configuration object goes to both the view and the controller, so the two read
        /// identical settings.
        /// </summary>
        protected override void CreateController()
        {
            var epicWinConfig = newLobbyEpicWinConfiguration; 
            // SlotAnalytics must be resolvable from the container, or the view is given whatever
            // GetService returns.
            var view = new ExtendedEpicWinPopupView(RootScene, PopupScene, PopupSoundScene, epicWinConfig, Container.GetService<SlotAnalytics>());

            EpicController = new Game187ExtendedEpicWinPopupController(view, Container, epicWinConfig, _rteRateUsHandler, _stopBackgroundSound, _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
            // The controller is stored in both EpicController and the Controllers list before
            // SubscribeEvents runs, so the subscriptions can reach it.
            Controllers.Add(EpicController);

            SubscribeEvents();
        }
    }
}
