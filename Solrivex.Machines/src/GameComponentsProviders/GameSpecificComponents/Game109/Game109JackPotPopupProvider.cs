/*
 * Builds the jackpot popup for this game. The base provider loads the named scene. The constructor
 * then creates a SelectiveJackpotPopupView over RootScene and PopupScene, passing it the text
 * timing and close-button options, and pairs it with a Game109JackpotWinPopupController that takes
 * the sound, text-animation, win-position and reset-at-close options. Adding the controller to
 * Controllers is the only place the two are linked to the provider.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    internal class Game109JackPotPopupProvider : BasePopupProvider
    {
        public Game109JackPotPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene.scene",
            bool stopBackgroundSound = false,
            bool useTextAnimation = false,
            int textAnimDuration = 0,
            int incrementDuration = 0,
            int? winPositionsSymbolId = null,
            string soundName = null,
            bool closeWithButton = false,
            bool updateJackpotAtClose = true):
            base(container, contentManager, sceneName)
        {
            var winView = new SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            var controller = new Game109JackpotWinPopupController(winView, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
            Controllers.Add(controller);
        }
    }
}
