/*
 * Pairs a property's runtime type with its integer type id.
 */
using System;

namespace Pulse.Components;

public struct PropertyType
{
    public Type Type;
    public int TypeId;

    public PropertyType(Type type, int typeId)
    {
        Type = type;
        TypeId = typeId;
    }
}
