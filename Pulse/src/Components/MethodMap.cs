/*
 * Registers component methods by name and looks them up either untyped or as holders with specific
 * parameter types.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Components;

public class MethodMap
{
    private readonly Dictionary<string, IMethodHolder> _dictionary = new();

    public IMethodHolder GetMethodHolder(string name)
    {
        _dictionary.TryGetValue(name, out var holder);
        return holder;
    }

    /// <summary>
    /// Returns null for an unknown name, and also when the holder does not implement the requested
    /// parameter interface, because of the as cast.
    /// </summary>
    public IMethodHolder<P1> GetMethodHolder<P1>(string name)
    {
        _dictionary.TryGetValue(name, out var holder);
        return holder as IMethodHolder<P1>;
    }

    public IMethodHolder<P1, P2> GetMethodHolder<P1, P2>(string name)
    {
        _dictionary.TryGetValue(name, out var holder);
        return holder as IMethodHolder<P1, P2>;
    }

    public void Register<T>(string name, Action<T> method)
        where T : IReflectComponent
    {
        // Dictionary.Add throws ArgumentException when the name is already registered.
        _dictionary.Add(name, new MethodHolder<T>(method));
    }

    public void Register<T, P1>(string name, Action<T, P1> method)
        where T : IReflectComponent
    {
        _dictionary.Add(name, new MethodHolder<T, P1>(method));
    }

    public void Register<T, P1, P2>(string name, Action<T, P1, P2> method)
        where T : IReflectComponent
    {
        _dictionary.Add(name, new MethodHolder<T, P1, P2>(method));
    }
}
