/*
 * Builds the end-of-free-spins popup for one game. It creates the view over the provider's root
 * and popup scenes with the EndFreeSpinsPriceFormatter service, then creates the controller for
 * that view and adds it to Controllers. View and Holder expose the view and the popup scene node.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common.Popups;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    class Game111EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game111EndFreeSpinsPopupView<Game111EndFreeSpinsPopupController> _view;

        public Node Holder
        {
            get
            {
                return PopupScene;
            }
        }

        public Game111EndFreeSpinsPopupView<Game111EndFreeSpinsPopupController> View
        {
            get { return _view; }
        }

        /// <summary>
        /// The scene name defaults to "scene_mobile.scene". stopBackgroundSound and useFreespinMode
        /// go to the controller, and closeOnAnimFinished goes to the view.
        /// </summary>
        public Game111EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false)
            : base(container, contentManager, sceneName)
        {
            _view = new Game111EndFreeSpinsPopupView<Game111EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            Game111EndFreeSpinsPopupController controller = new Game111EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }
    }
}
