/*
 * Exposes the icon model; the provider itself is disposable.
 */
using ReelEngine.GameComponents;
using System;

namespace ReelEngine.GameComponentsProviders
{
    public interface IIconModelProvider : IDisposable
    {
        IIconModel IconModel { get; }
    }
}
