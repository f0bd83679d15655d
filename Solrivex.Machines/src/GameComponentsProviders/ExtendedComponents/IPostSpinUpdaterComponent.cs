/*
 * Processes a spin response after the spin, with an error level that defaults to None.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public interface IPostSpinUpdaterComponent
    {
        void ProcessResponse(ISpinResponse response, ErrorLevel errorLevel = ErrorLevel.None);
    }
}
