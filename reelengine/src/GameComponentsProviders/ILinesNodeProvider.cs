/*
 * Exposes the lines scene node to components that request it.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponentsProviders
{
    public interface ILinesNodeProvider
    {
        ILinesNode LinesNode { get; }
    }
}
