/*
 * Shield step on the level map. Each state change sets the item's own Modes switch and sends a
 * matching event to the Modes node inside FeatureHolder. Done and locked send show, and animation
 * sends anim.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Solrivex.Network.Api.LevelMap.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class ShieldItem : LevelUpMapShieldViewBase, ILevelItem, IBoundsHolder, IFeatureHolder
    {
        public ShieldItem(Node root) : base(root)
        {
        }

        public Rectangle Bounds => Modes.BoundingRect;

        public void SetDone()
        {
            Modes_done_Sync(false);
            SetPrizeState("show");
        }

        private void SetPrizeState(string state)
        {
            var prize = FeatureHolder.FindById("Modes");
            // If FeatureHolder has no Modes node, the event is simply not sent.
            prize?.SendEvent(state);
        }

        public void SetLocked()
        {
            Modes_regular_Sync(false);
            SetPrizeState("show");
        }

        public void StartAnim()
        {
            Modes_anim_Sync(false);
            SetPrizeState("anim");
        }

        public LevelMapStepDTO Step { get; set; }
        public Node Prize { get; set; }
    }
}
