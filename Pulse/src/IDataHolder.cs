/*
 * Exposes held data as an object alongside its runtime Type.
 */
using System;

namespace Pulse;

public interface IDataHolder
{
    Type DataType { get; }

    object DataObject { get; }
}
