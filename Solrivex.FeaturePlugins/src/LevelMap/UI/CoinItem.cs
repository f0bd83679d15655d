/*
 * Coin step on the level map. It holds the step data and takes its bounds from the Modes node. It
 * maps the done, locked and animation calls to the matching Modes switches, and exposes
 * FeatureHolder as the node where an avatar is placed.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Solrivex.Network.Api.LevelMap.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class CoinItem : LevelUpMapCoinViewBase, ILevelItem, IBoundsHolder, IFeatureHolder
    {
        public CoinItem(Node root) : base(root)
        {
        }

        public Rectangle Bounds => Modes.BoundingRect;

        public void SetDone()
        {
            Modes_done_Sync(false);
        }

        public void SetLocked()
        {
            Modes_regular_Sync(false);
        }

        public void StartAnim()
        {
            Modes_anim_Sync(false);
        }

        public LevelMapStepDTO Step { get; set; }

        public Node AvatarHolder => FeatureHolder;
    }
}
