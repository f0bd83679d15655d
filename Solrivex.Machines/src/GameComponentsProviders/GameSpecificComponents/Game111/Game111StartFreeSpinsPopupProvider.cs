/*
 * Assembles the Game111 start free spins popup. The base provider loads the root and popup scenes
 * from the named scene file, the view is built on those scenes, and a controller sharing the same
 * options is added to Controllers.
 */
using Pulse;
using Pulse.Content;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    class Game111StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game111StartFreeSpinsPopupView _view;
        public Game111StartFreeSpinsPopupView View { get { return _view; } }

        public Game111StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false)
            : base(container, contentManager, sceneName)
        {
            _view = new Game111StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // useFreeSpinMode goes to both view and controller, while the two sound flags go only
            // to the controller.
            var controller = new Game111StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);

            Controllers.Add(controller);
        }
    }
}
