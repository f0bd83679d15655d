/*
 * Builds registries of response converters for slot games. The base provider creates its own
 * converter factory and registers a fixed set of converters in its constructor. Each subclass then
 * registers one more converter after the base constructor has run, so a subclass's factory holds
 * the base set plus its addition. Callers fetch a converter by input and output type through
 * GetConverter, which only forwards the request to the factory.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters;
using Solrivex.Network;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    internal class PokerWinLinesResponseConverterProvider : ResponseConverterProvider
    {
        public PokerWinLinesResponseConverterProvider(ServiceContainer container) : base(container)
        {
            ResponseConverterFactory.Register(
                new PokerWinLinesResponseConverter());
        }
    }
    public class RespinResponseConverterProvider : ResponseConverterProvider
    {
        public RespinResponseConverterProvider(ServiceContainer container) : base(container)
        {
            // The respin group converter is given the same factory it is registered into, so it
            // holds a reference to every converter registered before and after it.
            ResponseConverterFactory.Register(
                new RespinGroupResponseConverter(ResponseConverterFactory));
        }
    }

    internal class CollapseResponseConverterProvider : ResponseConverterProvider
    {
        public CollapseResponseConverterProvider(ServiceContainer container) : base(container)
        {
            ResponseConverterFactory.Register(
                new CollapsingGroupResponseConverter(ResponseConverterFactory)
                );
        }
    }

    public class ResponseConverterProvider : GameComponentProvider
    {
        /// <summary>
        /// Each provider instance owns a separate factory. Instance field initializers run before
        /// any constructor body, so the registrations below and in subclasses always have a factory
        /// to write into.
        /// </summary>
        protected readonly IResponseConverterFactory ResponseConverterFactory = new ResponseConverterFactory();

        public ResponseConverterProvider(ServiceContainer container) : base(container)
        {

            ResponseConverterFactory.Register(
                new WinLineResponseConverter());
            ResponseConverterFactory.Register(
                new WinPostionResponseConverter());
            ResponseConverterFactory.Register(
                new SpecialSymbolGroupResponseConverter());
            ResponseConverterFactory.Register(
                new BaseSpecGroupResponseConverter()
                );
            ResponseConverterFactory.Register(
                new ExtraWinSpecGroupResponseConverter());
            ResponseConverterFactory.Register(
                new SubstituteViewsConverter()
                );
        }

        public IResponseConverter<TIn, TOut> GetConverter<TIn, TOut>()
        {
            return ResponseConverterFactory.GetConverter<TIn, TOut>();
        }
    }
}
