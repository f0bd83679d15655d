/*
 * Builds the logo for this game: Setup wraps the popup scene in a view, attaches that scene under
 * the root scene and registers one controller built on that view. LogoNode and View expose the
 * popup scene and the view to other code.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    internal class Game117FreeSpinsLogoProvider : FreeSpinsLogoProvider
    {
        public Node LogoNode => PopupScene;
        public Game117FreeSpinsLogoView View { get; private set; }

        public Game117FreeSpinsLogoProvider(ServiceContainer container,
            IHierarchicContentManager contentManager, string sceneName = "scene.scene",
            bool embededLogo = false) :
            base(container, contentManager, sceneName, embededLogo)
        {
        }

        protected override void Setup(ServiceContainer container,
            IHierarchicContentManager contentManager, string sceneName = "scene.scene", bool embededLogo = false)
        {
            // The view receives embededLogo; the scene name and content manager passed to Setup
            // are not read here.
            View = new Game117FreeSpinsLogoView(container, RootScene, PopupScene, embededLogo);
            RootScene.AddChild(PopupScene);
            var controller = new Game117FreeSpinsLogoController(View, Container);
            Controllers.Add(controller);
        }
    }
}
