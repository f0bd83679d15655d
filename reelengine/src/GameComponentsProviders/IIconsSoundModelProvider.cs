/*
 * Exposes the icon sound model to components that request it.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponentsProviders
{
    public interface IIconsSoundModelProvider
    {
        IIconsSoundModel IconsSoundModel { get; }
    }
}
