/*
 * Builds game 161's epic-win popup by pairing the game's view with its controller and then
 * registering the controller. All constructor settings are passed to the base provider.
 * CreateController reads them back through inherited fields when it builds the controller.
 */
using Autofac;
using Solrivex.Features.Triggers.Services;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161.EpicWinPopup
{
    internal class Game161EpicWinPopupProvider : EpicWinPopupProvider
    {
        public Game161EpicWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, ITriggerHandler rteRateUsHandler,
             string sceneName, string soundSceneName, bool stopBackgroundSound = true, bool startAfterShortWinLines = false, bool isVertical = false)
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, startAfterShortWinLines, isVertical)
        { }

        protected override void CreateController()
        {
            // One configuration object is shared by the view and the controller.
            var epicConfiguration = newLobbyEpicWinConfiguration;
            var epicView = new Game161EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, epicConfiguration, Container.GetService<SlotAnalytics>());
            // The startAfterShortWinLines flag decides whether the controller wraps state-machine
            // actions to show the popup.
            EpicController = new Game161EpicWinPopupController(epicView, Container, epicConfiguration, _rteRateUsHandler, _stopBackgroundSound, _startAfterShortWinLines);
            Controllers.Add(EpicController);
            // Events are subscribed only after EpicController is assigned and added to
            // Controllers.
            SubscribeEvents();
        }
    }
}
