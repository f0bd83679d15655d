/*
 * Builds the selective jackpot popup. It creates a view over the base provider's root and popup
 * scenes and a controller over that view, then adds the controller to the inherited Controllers
 * list. Unlike the free-spin popup providers, it keeps no reference to the view.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game132SelectiveJackPotPopupProvider : BasePopupProvider
    {
        public Game132SelectiveJackPotPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene.scene",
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
            // Timing and close-button settings go to the view. Background-sound, text-animation,
            // symbol-id, sound-name and jackpot-update settings go to the controller.
            var view = new Game132SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            var controller = new Game132SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
            Controllers.Add(controller);
        }
    }
}
