/*
 * Wraps a getter and setter for a property of component type T with value type U. It offers typed
 * and object-based access, a default value, and a PropertyType built once in the constructor.
 */
using System;

namespace Pulse.Components;

internal class PropertyHolder<T, U> : IPropertyHolder<U>, IPropertyHolder
    where T : IReflectComponent
{
    private readonly PropertyType _propertyType;
    private readonly U _defaultValue;
    private readonly Action<T, U> _setter;
    private readonly Func<T, U> _getter;

    public PropertyHolder(Action<T, U> setter, Func<T, U> getter, U defaultValue)
    {
        _propertyType = new PropertyType(typeof(U), Type2Int.Default.GetId<U>());
        _defaultValue = defaultValue;
        _setter = setter;
        _getter = getter;
    }

    public PropertyType PropertyType {
        get { return _propertyType; }
    }

    public void Set(IReflectComponent instance, U value)
    {
        _setter((T)instance, value);
    }

    public U Get(IReflectComponent instance)
    {
        return _getter((T)instance);
    }

    public void SetObject(IReflectComponent instance, object value)
    {
        // A wrong-typed value fails the cast, and for a value type U a null throws
        // NullReferenceException.
        _setter((T)instance, (U)value);
    }

    public object GetObject(IReflectComponent instance)
    {
        // A value-type result is boxed.
        return _getter((T)instance);
    }

    public object DefaultObject {
        get { return _defaultValue; }
    }

    public U DefaultValue {
        get { return _defaultValue; }
    }
}
