/*
 * Builds the Game103 end-of-free-spins popup. It creates the view on the provider's root and popup
 * scenes, using the end-free-spins price formatter. It then registers a controller over that view
 * in Controllers, so the base provider can drive it.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Content;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    internal class Game103EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game103EndFreeSpinsPopupView<Game103EndFreeSpinsPopupController> _view;

        public Node Holder => PopupScene;

        public Game103EndFreeSpinsPopupView<Game103EndFreeSpinsPopupController> View => _view;

        public Game103EndFreeSpinsPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false,
            bool useFreespinMode = false,
            bool closeOnAnimFinished = false
            ) : base(container, contentManager, sceneName)
        {
            // closeOnAnimFinished goes only to the view, while stopBackgroundSound and
            // useFreespinMode go only to the controller.
            _view = new Game103EndFreeSpinsPopupView<Game103EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);

            var controller = new Game103EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }
    }
}
