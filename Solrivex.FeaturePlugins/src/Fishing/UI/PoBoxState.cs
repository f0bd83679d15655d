/*
 * Three display states for the fishing box: empty, shop or piggy.
 */
namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public enum PoBoxState
    {
        Empty,
        Shop,
        Piggy
    }
}
