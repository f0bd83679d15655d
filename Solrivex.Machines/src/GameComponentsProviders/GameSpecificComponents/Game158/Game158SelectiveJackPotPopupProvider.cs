/*
 * Builds the Game158 jackpot popup by pairing a Game158SelectiveJackpotPopupView with a
 * Game158SelectiveJackpotPopupController. The base constructor runs first with the scene name, and
 * the view is then built on the RootScene and PopupScene it exposes. Timing and close-button
 * options go to the view, while sound, text-animation, win-position and jackpot-update options go
 * to the controller.
 */
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse.Content;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    internal class Game158SelectiveJackPotPopupProvider : BasePopupProvider
    {
        public Game158SelectiveJackPotPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene.scene",
            bool stopBackgroundSound = false,
            bool useTextAnimation = false,
            int textAnimDuration = 0,
            int incrementDuration = 0,
            int? winPositionsSymbolId = null,
            string soundName = null,
            bool closeWithButton = false,
            bool updateJackpotAtClose = true) : base(container, contentManager, sceneName)
        {
            var view = new Game158SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration,
                incrementDuration, closeWithButton);
            var controller = new Game158SelectiveJackpotPopupController(view, Container, stopBackgroundSound,
                useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
            // Only the controller is registered; the view is reached through the controller it was
            // passed to.
            Controllers.Add(controller);
        }
    }
}
