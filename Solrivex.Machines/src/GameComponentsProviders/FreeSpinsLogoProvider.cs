using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Hosts the free-spins logo popup scene under the root scene's "logoMovingNode", so the logo
    /// moves with that node.
    /// </summary>
    internal class FreeSpinsLogoProvider : BasePopupProvider
    {
        public Node LogoNode => PopupScene;

        public FreeSpinsLogoProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene.scene",
            bool embededLogo = false) :
            base(container, contentManager, sceneName)
        {
            // Called from the constructor after the base has loaded RootScene and PopupScene; an
            // override runs before any derived constructor body.
            Setup(container, contentManager, sceneName, embededLogo);
        }

        protected virtual void Setup(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene.scene",
            bool embededLogo = false)
        {
            var view = new FreeSpinsLogoView(container, RootScene.FindById("logoMovingNode"), PopupScene, embededLogo);
            // The view is built first, then the popup scene is reparented under the moving node;
            // both look the node up by id separately.
            RootScene.FindById("logoMovingNode").AddChild(PopupScene);
            var controller = new FreeSpinsLogoController(view, Container);

            Controllers.Add(controller);
        }
    }
}
