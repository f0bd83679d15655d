/*
 * Defines property accessors that get and set a value on a component instance, untyped through
 * object or typed through U, each with a default.
 */
namespace Pulse.Components;

public interface IPropertyHolder
{
    PropertyType PropertyType { get; }

    void SetObject(IReflectComponent instance, object value);

    object GetObject(IReflectComponent instance);

    object DefaultObject { get; }
}

public interface IPropertyHolder<U> : IPropertyHolder
{
    void Set(IReflectComponent instance, U value);

    U Get(IReflectComponent instance);

    U DefaultValue { get; }
}
