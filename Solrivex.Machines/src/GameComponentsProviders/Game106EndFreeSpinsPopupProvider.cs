/*
 * Builds the end-of-free-spins popup for game 106. The constructor creates one view over the base
 * provider's root and popup scenes, passing it the free-spins price formatter from the container
 * and the close-on-animation flag. It then wraps that view in a controller that also takes the
 * sound and free-spin-mode flags, and registers the controller in Controllers.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common.Payments.PriceFormatting;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game106EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game106EndFreeSpinsPopupView<Game106EndFreeSpinsPopupController> _view;

        public Node Holder
        {
            get { return PopupScene; }
        }

        public Game106EndFreeSpinsPopupView<Game106EndFreeSpinsPopupController> View
        {
            get => _view;
        }

        public Game106EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false) : base(container, contentManager, sceneName)
        {
            _view = new Game106EndFreeSpinsPopupView<Game106EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            // The controller gets the same view instance that View returns, so both act on one
            // popup.
            var controller = new Game106EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }
    }
}
