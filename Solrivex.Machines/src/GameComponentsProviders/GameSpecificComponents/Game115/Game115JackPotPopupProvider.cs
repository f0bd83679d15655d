/*
 * Builds the Game115 jackpot win popup. The constructor creates the view on the base class's root
 * and popup scenes and wraps it in a controller configured from the constructor options. It then
 * registers that controller with the base provider. Controller exposes it so callers can ask it to
 * build the popup action once a spin stops.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using Solrivex.Machines.Slots.Common;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    public class Game115JackPotPopupProvider : BasePopupProvider
    {
        private readonly Game115JackpotWinPopupController _controller;
        public Game115JackPotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene.scene", bool stopBackgroundSound = false, bool useTextAnimation = false, int textAnimDuration = 0, int incrementDuration = 0, 
            int? winPositionsSymbolId = null, string soundName = null, bool closeWithButton = false, bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName, new AspectType[0])
        {
            // textAnimDuration, incrementDuration and closeWithButton configure the view; the
            // remaining options configure the controller.
            var view = new Game115JackPotWinPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            _controller = new Game115JackpotWinPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
            Controllers.Add(_controller);
        }

        public Game115JackpotWinPopupController Controller => _controller;
    }
}
