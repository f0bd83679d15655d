/*
 * Epic-win popup provider that keeps the standard EpicWinPopupView but pairs it with a
 * Game133EpicWinPopupController, sharing the base step configuration and teardown.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    using Pulse;
    using Pulse.Content;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Machines.Slots.Common.Analytics;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Machines.Slots.Common.Popups.Views;

    internal class Game133EpicWinPopupProvider : EpicWinPopupProvider
    {
        /// <summary>
        /// No isVertical parameter is exposed here, so the base always receives false for it.
        /// </summary>
        public Game133EpicWinPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false)
            : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, startAfterShortWinLines, false)
        {
        }

        /// <summary>
        /// Replaces the base controller creation. Like the base version, it registers the
        /// controller and subscribes to its closed event so that EpicWinClosed still fires.
        /// </summary>
        protected override void CreateController()
        {
            EpicWinConfiguration config = newLobbyEpicWinConfiguration;
            var view = new EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            EpicController = new Game133EpicWinPopupController(view, Container, config, _rteRateUsHandler,
                _stopBackgroundSound, _startAfterShortWinLines);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }
    }
}
