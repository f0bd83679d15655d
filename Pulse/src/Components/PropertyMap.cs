/*
 * Registers component properties by name and returns their holders, typed or untyped.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Components;

public class PropertyMap
{
    private readonly Dictionary<string, IPropertyHolder> _dictionary = new();

    public bool ContainsProperty(string name)
    {
        return _dictionary.ContainsKey(name);
    }

    public IPropertyHolder<U> GetPropertyHolder<U>(string name)
    {
        _dictionary.TryGetValue(name, out var holder);
        // Null when the name is unknown or the holder's value type is not U.
        return holder as IPropertyHolder<U>;
    }

    public IPropertyHolder GetPropertyHolder(string name)
    {
        _dictionary.TryGetValue(name, out var holder);
        return holder;
    }

    public IEnumerable<string> PropertyList {
        // Both views are live over the dictionary, so registering while enumerating either one
        // throws InvalidOperationException.
        get { return _dictionary.Keys; }
    }

    public IEnumerable<KeyValuePair<string, IPropertyHolder>> PropertyHolders {
        get { return _dictionary; }
    }

    public void Register<T, U>(string name, Action<T, U> setter, Func<T, U> getter, U defaultValue = default)
        where T : IReflectComponent
    {
        // A duplicate name throws ArgumentException from Dictionary.Add, and an omitted default is
        // default(U).
        _dictionary.Add(name, new PropertyHolder<T, U>(setter, getter, defaultValue));
    }
}
