/*
 * Loads the start free spins popup scene, builds its view and controller, and adds the controller
 * to the base provider's Controllers. The flags pass straight through: startWithButton and
 * useFreeSpinMode go to the view, and the sound, mode and updater flags go to the controller.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    internal class Game144StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game144StartFreeSpinsPopupView _view;
        private Game144StartFreeSpinsController _controller;
        
        public Game144StartFreeSpinsPopupView View
        {
            get { return _view; }
        }

        public Game144StartFreeSpinsController Controller
        {
            get { return _controller; }
        }

        public Game144StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false, bool useViewUpdater = false)
            : base(container, contentManager, sceneName)
        {
            // The view needs the mode flag too, because that flag decides which named states close
            // the popup.
            _view = new Game144StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // The controller receives this same view instance, so the events it posts drive the
            // state machine the view has subscribed to.
            _controller = new Game144StartFreeSpinsController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode, useViewUpdater);
            Controllers.Add(_controller);
        }
    }
}
