/*
 * Lets a component hand out its property and method maps.
 */
namespace Pulse.Components;

public interface IReflectComponent
{
    PropertyMap GetPropertyMap();

    MethodMap GetMethodMap();
}
