/*
 * Registers the MultiSpinGroupDTO to InternalMultiSpinGroup converter at construction, giving the
 * converter the same factory it is registered in so that it can reach the other registered
 * converters.
 */
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    public class MultiSpinRoundResponseConverterProvider : ResponseConverterProvider
    {
        public MultiSpinRoundResponseConverterProvider(ServiceContainer container) : base(container)
        {
            ResponseConverterFactory.Register<MultiSpinGroupDTO, InternalMultiSpinGroup>(
                new MultiSpinRoundResponseConverter(ResponseConverterFactory));
        }
    }
}
