/*
 * Builds the end-free-spins popup. The view is created from the root and popup scenes and the
 * container's EndFreeSpinsPriceFormatter, wrapped in a Game141EndFreeSpinsPopupController, and
 * added to Controllers. Holder and View expose the popup scene and that view.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    public class Game141EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private EndFreeSpinsPopupView<IEndFreeSpinsPopupController> _view;

        public Node Holder => PopupScene;
        public EndFreeSpinsPopupView<IEndFreeSpinsPopupController> View => _view;


        public Game141EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false)
            : base(container, contentManager, sceneName)
        {
            _view = new EndFreeSpinsPopupView<IEndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            // stopBackgroundSound and useFreespinMode pass through to the controller, and
            // closeOnAnimFinished goes to the view. The view-updater option is left at its default
            // of false.
            var controller = new Game141EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);

            Controllers.Add(controller);
        }
    }
}
