namespace ReelEngine.NetAPI
{
    /// <summary>
    /// Untyped view of every converter, so converters of any type pair can share one registry.
    /// </summary>
    public interface IResponseConverter
    {
    }

    /// <summary>
    /// Typed converter; TIn is contravariant and TOut covariant.
    /// </summary>
    public interface IResponseConverter<in TIn, out TOut> : IResponseConverter
    {
        TOut ConvertObject(TIn obj);
    }
}
