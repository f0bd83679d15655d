/*
 * Assembles the end-of-free-spins popup for this game. Its constructor makes the view on the root
 * and popup scenes with the end-free-spins price formatter, builds a controller that takes that
 * view, and stores the controller in the base provider's list.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// End free spins popup provider
    /// </summary>
    internal class Game121EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game121EndFreeSpinsPopupView<Game121EndFreeSpinsPopupController> _view;

        /// <summary>
        /// Gives callers the popup scene node that the view draws into.
        /// </summary>
        public Node Holder => PopupScene;
        public Game121EndFreeSpinsPopupView<Game121EndFreeSpinsPopupController> View => _view;

        public Game121EndFreeSpinsPopupProvider(
            ServiceContainer container, 
            IHierarchicContentManager contentManager, 
            string sceneName = "scene_mobile.scene", 
            bool stopBackgroundSound = false,
            bool useFreespinMode = false,
            bool closeOnAnimFinished = false)
            : base(container, contentManager, sceneName)
        {
            _view = new Game121EndFreeSpinsPopupView<Game121EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            // Built from the finished view; stopBackgroundSound and useFreespinMode reach the
            // controller without change.
            var controller = new Game121EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }
    }
}
