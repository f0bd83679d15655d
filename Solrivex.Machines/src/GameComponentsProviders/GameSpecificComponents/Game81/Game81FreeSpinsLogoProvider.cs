/*
 * Builds the free-spins logo popup for this game. Setup creates the game's logo view over the root
 * and popup scenes, attaches the popup scene under the root scene, and adds a controller wrapping
 * that view to the inherited controller list. LogoNode gives direct access to the popup scene
 * node.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    internal class Game81FreeSpinsLogoProvider: FreeSpinsLogoProvider
    {
        public Node LogoNode
        {
            get { return PopupScene; }
        }

        public Game81FreeSpinsLogoProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene.scene", bool embededLogo = false)
            : base(container, contentManager, sceneName, embededLogo)
        {
        }

        protected override void Setup(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene.scene", bool embededLogo = false)
        {
            // The view receives both scenes and the embedded-logo flag, and it is built before the
            // popup scene is added to the root scene.
            var view = new Game81FreeSpinsLogoView(container, RootScene, PopupScene, embededLogo);

            RootScene.AddChild(PopupScene);

            // The controller gets the inherited Container property, not the container parameter
            // passed to Setup.
            var controller = new Game81FreeSpinsLogoController(view, Container);
            Controllers.Add(controller);
        }

    }
}
