/*
 * Popup provider that pairs a selective-jackpot view, built on the base provider's RootScene and
 * PopupScene, with a controller, and adds that controller to the inherited Controllers list.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123
{
    using Pulse.Events;
    using ReelEngine.GameComponentsProviders;
    using Pulse;

    public class Game123SelectiveJackPotPopupProvider : BasePopupProvider
    {
        private readonly Game123SelectiveJackpotPopupController _controller;

        public Game123SelectiveJackPotPopupProvider(ServiceContainer container,
            Pulse.Content.IHierarchicContentManager contentManager, string sceneName = "scene.scene",
            bool stopBackgroundSound = false, bool useTextAnimation = false, int textAnimDuration = 0,
            int incrementDuration = 0, int? winPositionsSymbolId = null, string soundName = null,
            bool closeWithButton = false, bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName)
        {
            // The animation durations and closeWithButton go to the view; the sound,
            // text-animation, win-symbol and jackpot-update options go to the controller, which
            // also receives the view.
            var popupView = new Game123SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            _controller = new Game123SelectiveJackpotPopupController(popupView, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);

            Controllers.Add(_controller);
        }

        /// <summary>
        /// Returns the same controller instance that was added to Controllers, so callers can reach
        /// it directly.
        /// </summary>
        public Game123SelectiveJackpotPopupController GetController()
        {
            return _controller;
        }
    }
}
