/*
 * Builds this game's start-of-free-spins popup. The base provider loads the named scene, then a
 * view is created over the root and popup scenes, and a controller over that view is added to the
 * inherited Controllers list, so the view must exist first.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game129StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game129StartFreeSpinsPopupView _view;

        public Game129StartFreeSpinsPopupView View => _view;

        public Game129StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false)
            : base(container, contentManager, sceneName)
        {
            // startWithButton and the container go only to the view, the two stop-sound flags only
            // to the controller, and useFreeSpinMode goes to both.
            _view = new Game129StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container,
                useFreeSpinMode);
            
            var startFreeSpinsPopupController =
                new Game129StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart,
                    stopBackgroundSoundOnAdd, useFreeSpinMode);

            Controllers.Add(startFreeSpinsPopupController);
        }
    }
}
