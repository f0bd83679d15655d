/*
 * Start marker of the level map; it exposes only the Modes node's bounding rectangle as its
 * bounds.
 */
using Solrivex.Common.Util;
using Pulse;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class StartItem : LevelUpMapWelcomeViewBase, IBoundsHolder
    {
        public StartItem(Pulse.Scene.Node root) : base(root)
        {
        }

        public Rectangle Bounds => Modes.BoundingRect;
    }
}
