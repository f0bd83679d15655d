/*
 * Creates the end-of-free-spins popup view over the root and popup scenes and the controller bound
 * to it, then registers that controller with the base provider. The sound-stop and mode-posting
 * flags go to the controller, and the close-on-animation flag goes to the view. Holder exposes the
 * popup scene node, and View exposes the view.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99 {
    internal class Game99EndFreeSpinsPopupProvider : BasePopupProvider {
        private Game99EndFreeSpinsPopupView<Game99EndFreeSpinsPopupController> _view;

        public Node Holder => PopupScene;
        public Game99EndFreeSpinsPopupView<Game99EndFreeSpinsPopupController> View => _view;

        public Game99EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false) : base(container, contentManager, sceneName) {
            _view = new Game99EndFreeSpinsPopupView<Game99EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            Game99EndFreeSpinsPopupController popupController = new Game99EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(popupController);
        }
    }
}
