/*
 * Registers a JackpotsSpecGroupResponseConverter with the response converter factory on
 * construction, so JackPotsSpecGroupDTO network objects are converted into
 * InternalJackpotsSpecGroup values.
 */
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    internal class JackpotsSpecGroupResponseConverterProvider : ResponseConverterProvider
    {
        public JackpotsSpecGroupResponseConverterProvider(ServiceContainer container) : base(container)
        {
            ResponseConverterFactory.Register<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(new JackpotsSpecGroupResponseConverter());
        }
    }
}
