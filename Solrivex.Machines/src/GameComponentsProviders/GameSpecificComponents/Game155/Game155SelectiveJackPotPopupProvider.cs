/*
 * Builds this game's jackpot popup: the base provider handles the scene, then a
 * Game155SelectiveJackpotPopupView is wired to a Game155SelectiveJackpotPopupController, and the
 * controller is registered. Timing and close-button options go to the view, while sound,
 * background-sound, win-position and jackpot-update options go to the controller.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155SelectiveJackPotPopupProvider : BasePopupProvider
    {
        public Game155SelectiveJackPotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, 
            string sceneName = "scene.scene", bool stopBackgroundSound = false, bool useTextAnimation = false, 
            int textAnimDuration = 0, int incrementDuration = 0, int? winPositionsSymbolId = default(int?), 
            string soundName = null, bool closeWithButton = false, bool updateJackpotAtClose = true) : base(container, contentManager, sceneName)
        {
            // The view is built from the base provider's RootScene and PopupScene, so it can only
            // be created after the base constructor has run.
            var view = new Game155SelectiveJackpotPopupView(container, this.RootScene, this.PopupScene, 
                textAnimDuration, incrementDuration, closeWithButton);
            var controller = new Game155SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, 
                winPositionsSymbolId, soundName, updateJackpotAtClose);
            this.Controllers.Add(controller);
        }
    }
}
