/*
 * End marker of the level map. It carries step data and Modes-based bounds like the other items,
 * but its done, locked and animation calls are empty, so state changes leave its view as it is.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Solrivex.Network.Api.LevelMap.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class EndItem : LevelUpMapEndViewBase, ILevelItem, IBoundsHolder
    {
        public EndItem(Pulse.Scene.Node root) : base(root)
        {
        }

        public Rectangle Bounds => Modes.BoundingRect;

        public LevelMapStepDTO Step { get; set; }

        public void SetDone()
        {
        }

        public void SetLocked()
        {
        }

        public void StartAnim()
        {
        }
    }
}
