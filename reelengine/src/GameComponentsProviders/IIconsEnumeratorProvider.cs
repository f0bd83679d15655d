/*
 * Exposes the icon enumerator to components that need it.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponentsProviders
{
    public interface IIconsEnumeratorProvider
    {
        IIconEnumerator IconEnumerator { get; }
    }
}
