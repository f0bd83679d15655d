/*
 * Registers converters and retrieves them by their input and output types.
 */
namespace ReelEngine.NetAPI
{
    public interface IResponseConverterFactory
    {
        IResponseConverter<TIn, TOut> GetConverter<TIn, TOut>();
        void Register<TIn, TOut>(IResponseConverter<TIn, TOut> converter);
    }

}
