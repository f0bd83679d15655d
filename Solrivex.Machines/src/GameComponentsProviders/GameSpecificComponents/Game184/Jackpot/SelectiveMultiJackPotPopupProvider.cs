/*
 * Wires a jackpot popup from a SelectiveJackpotPopupView and a
 * SelectiveMultiJackpotPopupController, registers the controller with the provider, and exposes
 * both. The view takes the timing and close-with-button options, and the controller takes the
 * sound, win-position and jackpot-update options.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Jackpot
{
    internal class SelectiveMultiJackPotPopupProvider : BasePopupProvider, ISelectiveJackPotPopupProvider
    {
        public SelectiveMultiJackPotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene.scene", bool stopBackgroundSound = false, bool useTextAnimation = false,
            int textAnimDuration = 0, int incrementDuration = 0, int? winPositionsSymbolId = null, string soundName = null,
            bool closeWithButton = false, bool updateJackpotAtClose = true, List<string> winPositionsToRemove = null,
            List<string> shortWinLineGroups = null) : base(container, contentManager, sceneName)
        {
            // Uses RootScene and PopupScene, which are available only after the base constructor
            // has loaded the scene.
            var view = new SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration,
                incrementDuration,
                closeWithButton);
            var controller = new SelectiveMultiJackpotPopupController(view, Container, stopBackgroundSound,
                useTextAnimation,
                winPositionsSymbolId, soundName, updateJackpotAtClose, winPositionsToRemove, shortWinLineGroups);

            // Adds the controller to the Controllers collection inherited from BasePopupProvider.
            Controllers.Add(controller);

            View = view;
            Controller = controller;
        }

        /// <summary>
        /// Exposed through base types, although the instances are the selective view and the
        /// multi-jackpot controller built above.
        /// </summary>
        public JackPotWinPopupView View { get; }
        public SelectiveJackpotPopupController Controller { get; }
    }
}
