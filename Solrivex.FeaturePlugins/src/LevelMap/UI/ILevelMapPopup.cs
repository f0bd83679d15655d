/*
 * Small contracts for views that expose their bounds as a Pulse rectangle, or scene nodes that
 * hold a feature and an avatar.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public interface IBoundsHolder
    {
        Pulse.Rectangle Bounds { get; }
    }

    public interface IFeatureHolder
    {
        Pulse.Scene.Node FeatureHolder { get; }

        Pulse.Scene.Node AvatarHolder { get; }
    }
}
