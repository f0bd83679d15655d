/*
 * Builds the selective jackpot popup from a scene in the given content manager. It creates a view
 * over the base class's root and popup scenes, plus a controller configured from the constructor
 * options. The controller is added to the base's Controllers, and both objects are exposed as
 * properties.
 */
using Autofac;
using Pulse;
using Pulse.Content;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse.Scene;
using Solrivex.Machines.Slots.Config;
using Solrivex.Common.View;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class SelectiveJackPotPopupProvider : BasePopupProvider, ISelectiveJackPotPopupProvider
    {
        public SelectiveJackPotPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager, string sceneName = "scene.scene", bool stopBackgroundSound = false,
            bool useTextAnimation = false, int textAnimDuration = 0, int incrementDuration = 0, int? winPositionsSymbolId = null,
            string soundName = null, bool closeWithButton = false, bool updateJackpotAtClose = true, List<string> winPositionsToRemove = null,
            List<string> shortWinLineGroups = null, bool animateWinLines = true)
        : base(container, contentManager, sceneName)
        {
            // The timing values and closeWithButton shape the view. Sound, text animation, jackpot
            // update and win position options go to the controller.
            var view = new SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            var controller = new SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, winPositionsToRemove, shortWinLineGroups, animateWinLines);
            Controllers.Add(controller);

            View = view;
            Controller = controller;
        }

        /// <summary>
        /// Typed as the JackPotWinPopupView base while holding the SelectiveJackpotPopupView built
        /// above.
        /// </summary>
        public JackPotWinPopupView View { get; }

        public SelectiveJackpotPopupController Controller { get; }
    }
}
