/*
 * Builds the start free spins popup from the given scene, which defaults to the mobile scene, with
 * no aspect types. It then creates the view from the root and popup scenes and registers one
 * controller that receives both background sound flags.
 */
using System;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    internal class Game99StartFreeSpinsPopupProvider : BasePopupProvider
    {
        public Game99StartFreeSpinsPopupView View { get; set; }

        public Game99StartFreeSpinsPopupProvider(
            Pulse.ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool stopBackgroundSoundOnStart = false, 
            bool stopBackgroundSoundOnAdd = false
        )
            : base(container, contentManager, sceneName, Array.Empty<Solrivex.Common.View.AspectType>())
        {
            View = new Game99StartFreeSpinsPopupView(container, RootScene, PopupScene);
            var controller = new Game99StartFreeSpinsPopupController(View, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd);
            Controllers.Add(controller);
        }
    }
}
