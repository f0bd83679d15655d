/*
 * Builds this game's end-of-free-spins popup. The base provider is constructed with the scene
 * name. A view is then made over its root and popup scenes, and a controller over that view is
 * added to the inherited Controllers list, so the view must exist before the controller. Holder
 * and View expose the popup scene and the view to other code.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game129EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game129EndFreeSpinsPopupView<Game129EndFreeSpinsPopupController> _view;

        public Node Holder => PopupScene;
       
        public Game129EndFreeSpinsPopupView<Game129EndFreeSpinsPopupController> View => _view;
     

        public Game129EndFreeSpinsPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false,
            bool useFreespinMode = false,
            bool closeOnAnimFinished = false)
            : base(container, contentManager, sceneName)
        {
            // The price formatter is resolved from the container here. closeOnAnimFinished goes
            // only to the view, while the background-sound and free-spin-mode flags go only to the
            // controller.
            _view = new Game129EndFreeSpinsPopupView<Game129EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            
            var endFreeSpinsPopupController = new Game129EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(endFreeSpinsPopupController);
        }
    }
}
