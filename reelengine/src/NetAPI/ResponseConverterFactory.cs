/*
 * Keeps a map of response converters keyed by the full name of the closed converter interface
 * type, so each input and output type pair has at most one converter.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public class ResponseConverterFactory : IResponseConverterFactory
    {
        public IResponseConverter<TIn, TOut> GetConverter<TIn, TOut>()
        {
            // Throws if no converter was registered for this pair; the cast succeeds because
            // Register stores the converter under the same key.
            return _map[MakeHash<TIn, TOut>()] as IResponseConverter<TIn, TOut>;
        }

        public void Register<TIn, TOut>(IResponseConverter<TIn, TOut> converter)
        {
            // Dictionary.Add throws on a second registration for the same pair.
            _map.Add(MakeHash<TIn, TOut>(), converter);
        }

        private string MakeHash<TIn, TOut>()
        {
            return typeof(IResponseConverter<TIn, TOut>).FullName;
        }

        private readonly Dictionary<string, IResponseConverter> _map = new Dictionary<string, IResponseConverter>();
    }
}
