/*
 * Supplies game 118's epic win popup by swapping Game118EpicWinPopupController into the shared
 * EpicWinPopupProvider. The constructor forwards its arguments plus fixed values for the remaining
 * base options. CreateController wires view, controller and configuration together.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    internal class Game118EpicWinPopupProvider : global::Solrivex.Machines.Slots.GameComponentsProviders.EpicWin.EpicWinPopupProvider
    {
        public Game118EpicWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, ITriggerHandler rteRateUsHandler, string sceneName,
            string soundSceneName, bool stopBackgroundSound = true) : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName,
            stopBackgroundSound, false, false, null, false)
        {
        }

        /// <summary>
        /// One configuration instance is shared by view and controller; the controller is stored in
        /// EpicController and added to Controllers before SubscribeEvents is called.
        /// </summary>
        protected override void CreateController()
        {
            var cfg = newLobbyEpicWinConfiguration;
            var view = new EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, cfg,
                Container.GetService<SlotAnalytics>());
            EpicController = new Game118EpicWinPopupController(view, Container, cfg, _rteRateUsHandler, _stopBackgroundSound);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }
    }
}
