/*
 * Exposes the lines model to components that request it.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponentsProviders
{
    public interface ILinesModelProvider
    {
        ILinesModel LinesModel { get; }
    }
}
