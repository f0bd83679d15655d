/*
 * Sets up the bonus recovery popup: the base provider gets the popup content archive, the bonus
 * recovery scene and a single undefined aspect. A view over the root and popup scenes is then
 * wrapped in a controller, which is registered with the provider.
 */
using Solrivex.Common.Resources;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class BonusRecoveryPopupProvider : BasePopupProvider
    {
        public BonusRecoveryPopupProvider(Pulse.ServiceContainer container, Pulse.Content.IHierarchicContentManager contentManager, string sceneName = "scene.scene")
            : base(container, 
                  container.GetService<IResourceManager>().GetContentManager("Popups/Popups.zip"), 
                  "sceneBonusRecovery.scene", 
                  new AspectType[] {AspectType.Undefined})
        {
            // The base constructor runs before this body, so the inherited RootScene and
            // PopupScene can be read here.
            var view = new BonusRecoveryPopupView(RootScene, PopupScene);
            var controller = new BonusRecoveryPopupController(view, Container);
            Controllers.Add(controller);
        }
    }
}
