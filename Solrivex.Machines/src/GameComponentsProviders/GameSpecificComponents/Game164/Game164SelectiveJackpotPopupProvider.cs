/*
 * Wires up the game 164 jackpot popup at construction time. It builds a
 * Game164SelectiveJackpotPopupView on the base's RootScene and PopupScene, creates a
 * Game164SelectiveJackpotPopupController for it, and registers the controller. The defaults use
 * "scene.scene", no text animation and a jackpot reset at close.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    internal class Game164SelectiveJackpotPopupProvider : BasePopupProvider
    {
        public Game164SelectiveJackpotPopupProvider(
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
            bool updateJackpotAtClose = true,
            List<string> winPositionsToRemove = null,
            List<string> shortWinLineGroups = null)
            : base(container, contentManager, sceneName)
        {
            // RootScene and PopupScene are read after the base constructor has run. The view takes
            // the durations and the close-button flag, and the controller takes the sound and
            // win-position options.
            var view = new Game164SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            var controller = new Game164SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, winPositionsToRemove, shortWinLineGroups);
            Controllers.Add(controller);
        }
    }
}
