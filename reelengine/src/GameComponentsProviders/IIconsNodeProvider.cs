/*
 * Exposes two icon node layers, one static and one animated.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponentsProviders
{
    public interface IIconsNodeProvider
    {
        IIconsNode StaticIconsNode { get; }
        IIconsNode AnimIconsNode { get; }
    }
}
