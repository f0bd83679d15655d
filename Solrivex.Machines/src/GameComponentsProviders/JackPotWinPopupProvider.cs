/*
 * Builds the jackpot win popup. The base is given the popup scene name, then a view is created on
 * the root and popup scenes with the text timing and close-button options. A controller wired to
 * that view, with the sound, text animation and jackpot-update options, is then added to
 * Controllers.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class JackPotWinPopupProvider : BasePopupProvider
    {
        public JackPotWinPopupProvider(
            Pulse.ServiceContainer container,
			IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false,
            bool useTextAnimation = false,
			int textAnimDuration = 0,
			int incrementDuration = 0,
			int? winPositionsSymbolId = null,
            string soundName = null,
            bool closeWithButton = false,
            bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName)
        {
            var view = new JackPotWinPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            var controller = new JackPotWinPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);

            Controllers.Add(controller);
        }
    }
}
