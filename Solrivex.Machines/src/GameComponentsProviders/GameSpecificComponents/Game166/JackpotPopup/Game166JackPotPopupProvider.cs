/*
 * Builds the Game166 jackpot win popup. The constructor creates a view over the base provider's
 * RootScene and PopupScene, wraps it in a Game166 controller with the timing, sound and close
 * options, and registers that controller in the inherited Controllers list. ControllerPopup
 * exposes the same controller instance.
 */
using Pulse;
using Pulse.Content;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.JackpotPopup
{
    class Game166JackPotPopupProvider : BasePopupProvider, ISelectiveJackPotPopupProvider
    {
        public Game166JackPotPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = @"scene.scene",
            bool stopBackgroundSound = false,
            bool useTextAnimation = false,
            int textAnimDuration = 0,
            int incrementDuration = 0,
            int? winPositionsSymbolId = null,
            string soundName = null,
            bool closeWithButton = false,
            bool updateJackpotAtClose = true) : base(container, contentManager, sceneName)
        {
            // RootScene and PopupScene are already set here, because the base constructor has run
            // with sceneName before this body.
            var view = new Game166JackPotWinPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            _controller = new Game166JackpotWinPopupController(view, Container, stopBackgroundSound, useTextAnimation,
                winPositionsSymbolId, soundName, updateJackpotAtClose);
            Controllers.Add(_controller);
        }

        public JackPotWinPopupView View { get; }
        public SelectiveJackpotPopupController Controller { get; }

        private readonly Game166JackpotWinPopupController _controller;

        public Game166JackpotWinPopupController ControllerPopup => _controller;
    }
}
