/*
 * Sets up the free-spins start popup: one view and one controller that drives it. The controller
 * is registered in the base provider's Controllers list.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    internal class Game106StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game106StartFreeSpinsPopupView _view;
        public Game106StartFreeSpinsPopupView View => _view;

        public Game106StartFreeSpinsPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool startWithButton = false,
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false,
            bool useFreeSpinMode = false) :
            base(container, contentManager, sceneName)
        {
            // The view gets the base class's root and popup scenes, along with the button and
            // free-spin-mode options.
            _view = new Game106StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // The controller shares the same view instance. It receives the two background-sound
            // flags and the same useFreeSpinMode value as the view.
            Game106StartFreeSpinsPopupController slotController =
                new Game106StartFreeSpinsPopupController(this._view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
            this.Controllers.Add(slotController);
        }
    }

}
