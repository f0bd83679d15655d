/*
 * Builds the end-of-free-spins popup. The base constructor creates the scene through the view
 * factory, then CreateComponents wires a view over the root and popup scenes to a controller. The
 * controller goes into Controllers so the base Deinitialize can dispose it.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class EndFreeSpinsPopupProvider : BasePopupProvider
    {
        protected EndFreeSpinsPopupView<IEndFreeSpinsPopupController> _view;

        public Node Holder => PopupScene;

        public EndFreeSpinsPopupView<IEndFreeSpinsPopupController> View => _view;

        public EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false, bool useViewUpdater = false) : base(container, contentManager, sceneName)
        {
            // CreateComponents is virtual and called from this constructor, so an override runs
            // before any derived constructor body and cannot rely on fields that body sets.
            CreateComponents(container, contentManager, sceneName, stopBackgroundSound, useFreespinMode, closeOnAnimFinished, useViewUpdater);
        }

        protected virtual void CreateComponents(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false, bool useViewUpdater = false)
        {
            // closeOnAnimFinished is passed to the view; the price formatter is resolved from the
            // container at this point.
            _view = new EndFreeSpinsPopupView<IEndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
            
            var controller = new EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode, useViewUpdater);
            Controllers.Add(controller);
        }
    }
}
