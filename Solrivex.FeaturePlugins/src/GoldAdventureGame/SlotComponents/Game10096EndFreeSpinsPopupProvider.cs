/*
 * Builds the end-of-free-spins popup for game 10096: it creates the view on the popup scene with
 * the end free-spins price formatter, then registers a Game10096EndFreeSpinsPopupController for
 * it. Holder and View give other components access to the scene node and the view.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.SlotComponents
{
    public class Game10096EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private EndFreeSpinsPopupView<IEndFreeSpinsPopupController> _view;

        public Node Holder => PopupScene;
        public EndFreeSpinsPopupView<IEndFreeSpinsPopupController> View => _view;

        public Game10096EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", 
            bool stopBackgroundSound = false, bool useFreespinMode = false,
            bool closeOnAnimFinished = false) : base(container, contentManager, sceneName, new AspectType[0])
        {
            _view =
                new EndFreeSpinsPopupView<IEndFreeSpinsPopupController>(RootScene, PopupScene,
                                                                        container.GetService<EndFreeSpinsPriceFormatter>(),
                                                                        closeOnAnimFinished);

            // The controller resolves the gold adventure services itself, so only the view and the
            // options are passed in.
            var controller = new Game10096EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }
    }
}
