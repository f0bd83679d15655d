/*
 * Provides the buy feature popup. After the base popup provider constructor runs, CreateComponents
 * builds a BuyFeaturePopupView over RootScene and PopupScene and a BuyFeaturePopupController bound
 * to that view, then registers the controller in Controllers.
 */
using Autofac;
using Solrivex.Common.Services;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature
{
    public class BuyFeaturePopupProvider : BasePopupProvider
    {
        protected BuyFeaturePopupView<IBuyFeaturePopupController> _view;
        public BuyFeaturePopupController _controller;

        public Node Holder => PopupScene;
        public BuyFeaturePopupController Controller => _controller;
        public BuyFeaturePopupView<IBuyFeaturePopupController> View => _view;

        public BuyFeaturePopupProvider(
            ServiceContainer container, 
            IHierarchicContentManager contentManager, 
            string sceneName = "sceneBuyPopup.scene",
            bool stopBackgroundSound = false,
            bool useFreespinMode = false,
            bool closeOnAnimFinished = false,
            bool useViewUpdater = false ) : base(container, contentManager, sceneName)
        {
            // CreateComponents is virtual and called from this constructor. An override in a
            // subclass therefore runs before that subclass's constructor body, though after its
            // field initializers.
            CreateComponents(container, contentManager, sceneName, stopBackgroundSound, useFreespinMode, closeOnAnimFinished, useViewUpdater);
        }

        protected virtual void CreateComponents(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "sceneBuyPopup.scene",
            bool stopBackgroundSound = false,
            bool useFreespinMode = false,
            bool closeOnAnimFinished = false,
            bool useViewUpdater = false )
        {
            _view = new BuyFeaturePopupView<IBuyFeaturePopupController>(RootScene, PopupScene);
            _controller = new BuyFeaturePopupController(_view, Container, stopBackgroundSound, contentManager);
            Controllers.Add(_controller);
        }
    }
}
