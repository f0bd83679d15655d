using System;

namespace Pulse;

/// <summary>
/// A boxed component value of type T that can be read and replaced in place.
/// </summary>
public class DataHolder<T> : IDataHolder
{
    public T Data;

    public DataHolder(T data)
    {
        Data = data;
    }

    public Type DataType => typeof(T);

    public object DataObject => Data;
}
