namespace ReelEngine.NetAPI
{
    /// <summary>
    /// Typed converter; TIn is contravariant and TOut covariant.
    /// </summary>
    public interface IResponseConverter<in TIn, out TOut> : IResponseConverter
    {
        TOut ConvertObject(TIn obj);
    }
}
