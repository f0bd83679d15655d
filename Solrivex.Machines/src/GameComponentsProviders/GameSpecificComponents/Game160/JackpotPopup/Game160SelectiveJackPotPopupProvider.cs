/*
 * Builds the Game160 jackpot popup. The base popup provider loads the scene; this provider then
 * wraps the root and popup scenes in a Game160 view and registers a selective jackpot controller
 * built on that view. The constructor's flags are split between the two: timing and close-button
 * options go to the view, and sound, text-animation, symbol, jackpot-update and win-line options
 * go to the controller. The view adds nothing to its base except identifying itself as the jackpot
 * popup.
 */
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.JackpotPopup
{
    internal class Game160SelectiveJackPotPopupProvider : BasePopupProvider
    {
        public Game160SelectiveJackPotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
                                              string sceneName = "scene.scene", bool stopBackgroundSound = false,
                                              bool useTextAnimation = false, int textAnimDuration = 0,
                                              int incrementDuration = 0, int? winPositionsSymbolId = null, string soundName = null, bool closeWithButton = false,
                                              bool updateJackpotAtClose = true, List<string> shortWinLineGroups = null)
            : base(container, contentManager, sceneName)
        {
            var view = new Game160SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            // The controller is added to the base provider's Controllers list. null is passed for
            // the argument between updateJackpotAtClose and shortWinLineGroups.
            var controller = new Game160SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, null, shortWinLineGroups);
            Controllers.Add(controller);
        }
    }
    internal class Game160SelectiveJackpotPopupView : SelectiveJackpotPopupView
    {
        /// <summary>
        /// The view's only override: it reports SlotPopups.Jackpot as its popup id.
        /// </summary>
        public override string PopupId => SlotPopups.Jackpot;

        public Game160SelectiveJackpotPopupView(ServiceContainer container, Pulse.Scene.Node parent, Pulse.Scene.Node view,
            int textAnimDuration, int incrementDuration, bool closeWithButton)
            : base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
        {
        }
    }
}
