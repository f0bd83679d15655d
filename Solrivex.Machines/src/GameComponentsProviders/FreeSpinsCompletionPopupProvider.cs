/*
 * Builds the free-spins completion popup on the scenes prepared by BasePopupProvider. It creates a
 * view over RootScene and PopupScene, given the container's end-free-spins price formatter and the
 * close-on-animation flag, plus a controller for that view registered in Controllers. Holder
 * exposes PopupScene as the popup's parent node.
 */
using Pulse.Content;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class FreeSpinsCompletionPopupProvider : BasePopupProvider
    {
        private FreeSpinsCompletionPopupView<FreeSpinsCompletionPopupController> _view;

        public Node Holder
        {
            get
            {
                return PopupScene;
            }
        }

        public FreeSpinsCompletionPopupView<FreeSpinsCompletionPopupController> View
        {
            get
            {
                return _view;
            }
        }

        public FreeSpinsCompletionPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false)
            : base(container, contentManager, sceneName)
        {
            _view = new FreeSpinsCompletionPopupView<FreeSpinsCompletionPopupController>(RootScene, PopupScene, container.GetService<Solrivex.Common.Payments.PriceFormatting.EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            // The view is created first because the controller is built around it; the sound and
            // free-spin-mode flags go only to the controller.
            var controller = new FreeSpinsCompletionPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }
    }
}
