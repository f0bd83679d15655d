/*
 * Builds the Game148 start-free-spins view over the base provider's root and popup scenes, wraps
 * it in a matching controller, and registers that controller with the provider.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    /// <summary>
    /// Builds the popup view and controller from the given scene and registers the controller; all
    /// behaviour flags default to off.
    /// </summary>
    class Game148StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game148StartFreeSpinsPopupView _view;
        private Game148StartFreeSpinsController _controller;

        public Game148StartFreeSpinsPopupView View => _view;
        public Game148StartFreeSpinsController Controller => _controller;

        public Game148StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false,
            bool useFreeSpinMode = false, bool useViewUpdater = false)
            : base(container, contentManager, sceneName, new AspectType[0])
        {
            // RootScene and PopupScene are available here because the base constructor runs first;
            // the view must exist before the controller, which takes it as an argument.
            _view = new Game148StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // useFreeSpinMode goes to both view and controller so their handling of mode-specific
            // states matches.
            _controller = new Game148StartFreeSpinsController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode, useViewUpdater);

            Controllers.Add(_controller);
        }
    }
}
