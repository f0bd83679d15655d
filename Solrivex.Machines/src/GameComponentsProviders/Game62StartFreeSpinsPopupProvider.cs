/*
 * Builds the Game62 start-free-spins popup: the base class sets up the scenes, and the constructor
 * wraps them in one view and registers a single controller that drives it.
 */
using Pulse;
using Pulse.Content;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game62StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game62StartFreeSpinsPopupView _view;
        public Game62StartFreeSpinsPopupView View { get { return _view; } }

        public Game62StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false,
            bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false) :
            base(container, contentManager, sceneName)
        {
            // The view is created first because the controller takes it. startWithButton goes only
            // to the view, the sound flags only to the controller, and useFreeSpinMode to both.
            _view = new Game62StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            var controller = new Game62StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
            Controllers.Add(controller);
        }
    }
}
