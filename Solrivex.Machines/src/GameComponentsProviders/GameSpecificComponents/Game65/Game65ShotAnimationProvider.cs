/*
 * Registers a fixed set of scene nodes with the shared AttachAnimationProvider when the object is
 * built: the free-spins logo node, the character stored under the "magic_stick_mobile.scene" key,
 * and the footer and slot nodes of the resource provider. RegisterComponent and
 * UnRegisterComponent then let other code add or remove further nodes on that same provider.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Pulse;
using Pulse.Scene;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game65
{
    public class Game65ShotAnimationProvider : GameComponentProvider
    {
        public AttachAnimationProvider Attach;
        public Game65ShotAnimationProvider(ServiceContainer container) : base(container)
        {
            // Requires the registered IGameResourcesProvider to be a
            // SolrivexGameResourcesProvider; otherwise the as-cast yields null and reading Footer
            // below throws.
            var resource = container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            var featureLogo = container.GetService<FreeSpinsLogoProvider>().LogoNode;
            var characterProvider = container.GetService<CharacterInitializeProvider>();
            var stick = characterProvider.Characters.FirstOrDefault(e => e.Key == "magic_stick_mobile.scene").Value;
            Attach = container.GetService<AttachAnimationProvider>();
            Attach.RegisterToAttach(featureLogo);
            Attach.RegisterToAttach(stick);
            Attach.RegisterToAttach(resource.Footer);
            Attach.RegisterToAttach(resource.SlotNode);
        }

        public void RegisterComponent(Node node)
        {
            Attach.RegisterToAttach(node);
        }

        public void UnRegisterComponent(Node node)
        {
            Attach.UnRegisterToAttach(node);
        }
    }
}
