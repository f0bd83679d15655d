/*
 * Builds the Game140 jackpot win popup. The base provider supplies the scenes, and the constructor
 * creates a view on them with the animation timings and close mode. It then wraps that view in a
 * controller carrying the sound and jackpot-reset options and registers it in Controllers. The
 * same controller is exposed through Controller as IGame140JackpotInterface.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    public class Game140JackPotPopupProvider : BasePopupProvider
    {
        private readonly Game140JackpotWinPopupController _controller;
        public IGame140JackpotInterface Controller => _controller;

        public Game140JackPotPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene.scene",
            bool stopBackgroundSound = false,
            bool useTextAnimation = false,
            int textAnimDuration = 0,
            int incrementDuration = 0,
            int? winPositionsSymbolId = null,
            string soundName = null,
            bool closeWithButton = false,
            bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName)
        {
            var view = new Game140JackPotWinPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            _controller = new Game140JackpotWinPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);

            Controllers.Add(_controller);
        }
    }
}
