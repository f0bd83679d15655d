/*
 * Builds the Game170 jackpot popup view and a Game170SelectiveJackpotPopupController around it,
 * passing each option to whichever of the two uses it, then adds that controller to the inherited
 * Controllers list. Callers reach the controller through ControllerPopup.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.JackpotPopup
{
    /// <summary>
    /// Builds the Game170 jackpot view and controller and registers the controller with the base
    /// popup provider.
    /// </summary>
    internal class Game170SelectiveJackPotPopupProvider : BasePopupProvider, ISelectiveJackPotPopupProvider
    {
        private readonly Game170SelectiveJackpotPopupController _controller;

        public Game170SelectiveJackPotPopupProvider(ServiceContainer container,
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
            List<string> shortWinLineGroups = null)
            : base(container, contentManager, sceneName)
        {
            // Text animation duration, increment duration and the close-button flag go to the
            // view, while the sound, text animation and jackpot-update options go to the
            // controller below.
            var view = new Game170SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);

            // Null is passed for winPositionsToRemove, matching the controller, which passes null
            // to its own base in that slot.
            _controller = new Game170SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation,
                winPositionsSymbolId, soundName, updateJackpotAtClose, null, shortWinLineGroups);

            Controllers.Add(_controller);
        }

        /// <summary>
        /// View and Controller are never assigned here, so they stay null. ControllerPopup returns
        /// the actual controller.
        /// </summary>
        public JackPotWinPopupView View { get; }

        public SelectiveJackpotPopupController Controller { get; }
        
        /// <summary>
        /// Typed as the Game170 controller so callers can reach BuildOnStopPopupAction, which
        /// builds the popup sequence from explicit positions.
        /// </summary>
        public Game170SelectiveJackpotPopupController ControllerPopup => _controller;
    }
}
