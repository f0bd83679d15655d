/*
 * A spin response provider that also accepts post-spin updater components.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents {
    public interface ISpinResponseWithUpdatersProvider : IResponseProvider<ISpinResponse> {
        void AddSpinResponseProcessors(IPostSpinUpdaterComponent updater);
    }
}
