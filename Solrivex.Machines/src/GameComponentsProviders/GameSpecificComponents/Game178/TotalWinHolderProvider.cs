/*
 * Exposes the footer node with id TotalWinHolder as the total win holder, found in the game
 * resources' footer.
 */
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class TotalWinHolderProvider: ITotalWinHolderProvider
    {
        private const string WinHolderId = "TotalWinHolder";
        
        public Node TotalWinHolder { get; }

        public TotalWinHolderProvider(Pulse.ServiceContainer serviceContainer)
        {
            // Expects the resources provider to be a SolrivexGameResourcesProvider, because the
            // cast gives null otherwise.
            var provider = serviceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            var footer = provider.Footer;
            // The node is looked up once, and the property returns that same node afterwards.
            TotalWinHolder = footer.FindById(WinHolderId);
        }
    }
}
