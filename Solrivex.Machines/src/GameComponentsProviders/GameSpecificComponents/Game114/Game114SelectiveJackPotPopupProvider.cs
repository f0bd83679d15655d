/*
 * Builds the selective jackpot popup for this game. The constructor creates a
 * Game114SelectiveJackpotPopupView on the base provider's root and popup scenes, wraps it in a
 * SelectiveJackpotPopupController along with the sound, animation and close options, and registers
 * that controller in Controllers.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114
{
    internal class Game114SelectiveJackPotPopupProvider : BasePopupProvider
    {
        public Game114SelectiveJackPotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene.scene", bool stopBackgroundSound = false, bool useTextAnimation = false, int textAnimDuration = 0, int incrementDuration = 0, int? winPositionsSymbolId = null, string soundName = null, bool closeWithButton = false, bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName)
        {
            // RootScene and PopupScene are set by the base constructor, which has already run
            // here. Only the animation durations and the close-with-button flag go to the view;
            // the remaining options go to the controller.
            var view = new Game114SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            var controller = new SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
            Controllers.Add(controller);
        }
    }
}
