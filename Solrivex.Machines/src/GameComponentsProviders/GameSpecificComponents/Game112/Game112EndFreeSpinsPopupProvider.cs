/*
 * Builds this game's end-of-free-spins popup. It creates the view on the popup scene with the
 * end-free-spins price formatter from the container, then creates the controller for that view and
 * adds it to the base Controllers list. The constructor flags are passed through:
 * closeOnAnimFinished goes to the view, and stopBackgroundSound and useFreespinMode go to the
 * controller.
 */
using Pulse.Scene;
using Pulse.Content;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    class Game112EndFreeSpinsPopupProvider : BasePopupProvider
    {
        public Node Holder => PopupScene;
        public Game112EndFreeSpinsPopupView<Game112EndFreeSpinsPopupController> View { get; }

        public Game112EndFreeSpinsPopupProvider(Pulse.ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false,
            bool useFreespinMode = false, bool closeOnAnimFinished = false) :
            base(container, contentManager, sceneName)
        {
            View = new Game112EndFreeSpinsPopupView<Game112EndFreeSpinsPopupController>(RootScene,
                    PopupScene,
                    container.GetService<EndFreeSpinsPriceFormatter>(),
                    closeOnAnimFinished);

            // The view must exist first, because the controller subscribes to the view's events in
            // its own constructor.
            var bonusSpinPopupController = new Game112EndFreeSpinsPopupController(View, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(bonusSpinPopupController);
        }
    }
}
