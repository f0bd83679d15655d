/*
 * Registers a converter so that MonopolyGroupDTO responses are turned into InternalBoardSpecGroup
 * objects through the factory kept by the base ResponseConverterProvider when this provider is
 * constructed.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    internal class BoardSpecGroupResponseConverterProvider : ResponseConverterProvider
    {
        public BoardSpecGroupResponseConverterProvider(ServiceContainer container) : base(container)
        {
            ResponseConverterFactory.Register<MonopolyGroupDTO, InternalBoardSpecGroup>(new BoardSpecGroupResponseConverter());
        }
    }
}
