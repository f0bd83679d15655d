/*
 * Builds the end-of-free-spins popup for one game. After the base provider has been constructed
 * with the container, content manager and scene name, it creates a view over the root and popup
 * scenes, using the price formatter from the service container, and then a controller bound to
 * that view. It registers the controller in the inherited Controllers list. The view and the popup
 * scene node stay reachable through read-only properties.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game144EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game144EndFreeSpinsPopupView<Game144EndFreeSpinsPopupController> _view;

        public Node Holder => PopupScene;

        public Game144EndFreeSpinsPopupView<Game144EndFreeSpinsPopupController> View => _view;

        /// <summary>
        /// The optional flags pass through unchanged: closeOnAnimFinished goes to the view and the
        /// rest go to the controller, and baseGameFS may stay null.
        /// </summary>
        public Game144EndFreeSpinsPopupProvider(ServiceContainer container,
                                                IHierarchicContentManager contentManager,
                                                string sceneName = "scene_mobile.scene",
                                                bool stopBackgroundSound = false,
                                                bool useFreespinMode = false,
                                                bool closeOnAnimFinished = false,
                                                string respinsName = "freeRespin",
                                                string[] baseGameFS = null,
                                                bool useViewUpdater = false)
                                                : base(container, contentManager, sceneName)
        {
            _view = new Game144EndFreeSpinsPopupView<Game144EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            var _controller = new Game144EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode, respinsName, baseGameFS, useViewUpdater);
            Controllers.Add(_controller);
        }
    }
}
