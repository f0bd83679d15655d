/*
 * Builds the Game87 multiplier popup. The view is created on the base provider's root and popup
 * scenes, the controller is created from that view, and the controller is registered in
 * Controllers. Creating the controller also adds the popup step to the Stop state.
 * stopBackgroundSound and soundName are passed straight to the controller, and a null soundName
 * means the popup plays no sound.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{
    using Solrivex.Machines.Slots.GameComponents;
    using Solrivex.Machines.Slots.GameComponentsProviders;
    using Pulse.Content;
    using Pulse.Scene;
    using ReelEngine.GameComponentsProviders;

    public class Game87MultiplierPopupProvider : BasePopupProvider
    {
        public Game87MultiplierPopupProvider(Pulse.ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene.scene", bool stopBackgroundSound = false, string soundName = null)
            : base(container, contentManager, sceneName)
        {
            var view = new Game87MultiplierPopupView(container, this.RootScene, this.PopupScene);
            // Each controller built here wraps the Stop enter action once more, so every provider
            // instance adds its own popup step.
            var controller = new Game87MultiplierPopupController(view, this.Container, stopBackgroundSound, soundName);
            this.Controllers.Add(controller);

            // The footer draw order is changed only when the resources provider is the Solrivex
            // one.
            if (this.Container.GetService<IGameResourcesProvider>() is SolrivexGameResourcesProvider solrivexGameResourcesProvider)
            {
                solrivexGameResourcesProvider.Footer.DrawOrder = 899;
            }
        }
    }
}
