/*
 * Registers a MovingSymbolsSpecGroupResponseConverter with ResponseConverterFactory as the
 * MovingSymbolsDTO to InternalMovingSymbols converter when the provider is constructed.
 */
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    internal class MovingSymbolsConverterProvider : ResponseConverterProvider
    {
        public MovingSymbolsConverterProvider(ServiceContainer container) : base(container)
        {
            ResponseConverterFactory.Register<MovingSymbolsDTO, InternalMovingSymbols>(new MovingSymbolsSpecGroupResponseConverter());
        }
    }
}
