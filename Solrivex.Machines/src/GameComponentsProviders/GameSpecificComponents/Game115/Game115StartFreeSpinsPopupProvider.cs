/*
 * Builds the start-free-spins popup. The base provider loads the scene, scene_mobile.scene by
 * default. This constructor then creates the view on its root and popup scenes and creates the
 * controller with the same sound and free-spin-mode flags. Finally it adds the controller to
 * Controllers.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    internal class Game115StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game115StartFreeSpinsPopupView _view;

        public Game115StartFreeSpinsPopupView View
        {
            get { return _view; }
        }

        public Game115StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene",
            bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false)
            : base(container, contentManager, sceneName)
        {
            // The view is built first because the controller takes it and subscribes to its Closed
            // event.
            _view = new Game115StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);

            var startFreeSpinsPopupController = new Game115StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
            Controllers.Add(startFreeSpinsPopupController);
        }
    }
}
