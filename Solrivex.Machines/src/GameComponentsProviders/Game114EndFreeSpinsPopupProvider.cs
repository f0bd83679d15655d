/*
 * Builds the end-of-free-spins popup by creating its view over the root and popup scenes and a
 * controller that drives it. The controller goes into the base provider's Controllers list. The
 * view is exposed so other code can reach it. The popup scene is exposed as Holder.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game114EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game114EndFreeSpinsPopupView<Game114EndFreeSpinsPopupController> _view;
        public Node Holder => PopupScene;

        public Game114EndFreeSpinsPopupView<Game114EndFreeSpinsPopupController> View => _view;

        public Game114EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene",
                                        bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false)
            : base(container, contentManager, sceneName)
        {
            // The price formatter comes from the container when the provider is built, so
            // EndFreeSpinsPriceFormatter must be registered before this constructor runs.
            _view = new Game114EndFreeSpinsPopupView<Game114EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            // The controller holds the view just built plus the sound and freespin-mode flags;
            // adding it to Controllers is what hands it to the base provider.
            var controller = new Game114EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }
    }
}
