/*
 * Assembles the Game120 jackpot popup: the view is created on the provider's root and popup scenes
 * with the text animation timings and close mode, the controller wraps it with the sound,
 * win-position and jackpot reset settings, and the controller is added to the base provider's
 * list. GetController returns that same controller so callers can build its popup action.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    public class Game120SelectiveJackPotPopupProvider : BasePopupProvider
    {
        private readonly Game120SelectiveJackpotPopupController _controller;

        public Game120SelectiveJackPotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene.scene",
            bool stopBackgroundSound = false, bool useTextAnimation = false, int textAnimDuration = 0, int incrementDuration = 0, int? winPositionsSymbolId = null,
            string soundName = null, bool closeWithButton = false, bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName)
        {
            // With the defaults, the text animation is off, both durations are zero and jackpot
            // values are reset on close.
            var view = new Game120SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            _controller = new Game120SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
            Controllers.Add(_controller);
        }

        public Game120SelectiveJackpotPopupController GetController()
        {
            return _controller;
        }
    }
}   
