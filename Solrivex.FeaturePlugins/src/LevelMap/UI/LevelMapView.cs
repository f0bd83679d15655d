using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    /// <summary>
    /// The level map screen; its items are laid out left to right in the items holder, and the
    /// scroll follows the game's frames.
    /// </summary>
    public class LevelMapView : LevelUpMapViewBase
    {
        public LevelMapView(Node root) : base(root)
        {
        }

        public IFramePulse FramePulse => Game;
    }
}
