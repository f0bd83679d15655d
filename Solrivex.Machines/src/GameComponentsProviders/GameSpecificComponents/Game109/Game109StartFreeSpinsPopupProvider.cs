/*
 * Sets up the Game109 start-free-spins popup. The constructor builds a view on the base class's
 * root and popup scenes, wraps that view in a controller and registers the controller in
 * Controllers. useFreeSpinMode goes to both view and controller, startWithButton only to the view,
 * and the two background-sound flags only to the controller.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse.Content;
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    internal class Game109StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game109StartFreeSpinsPopupView _view;

        /// <summary>
        /// This is the same view instance the registered controller holds, so callers changing it
        /// affect what the controller drives.
        /// </summary>
        public Game109StartFreeSpinsPopupView View
        { get { return _view; } }

        public Game109StartFreeSpinsPopupProvider(ServiceContainer container,
                                                     IHierarchicContentManager contentManager,
                                                     string sceneName = "scene_mobile.scene",
                                                     bool startWithButton = false,
                                                     bool stopBackgroundSoundOnStart = false,
                                                     bool stopBackgroundSoundOnAdd = false,
                                                    bool useFreeSpinMode = false) : base(container, contentManager, sceneName)
        {
            // RootScene and PopupScene are read here, after the base constructor has run with the
            // given scene name.
            _view = new Game109StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            var popupController = new Game109StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
            Controllers.Add(popupController);
        }
    }
}
