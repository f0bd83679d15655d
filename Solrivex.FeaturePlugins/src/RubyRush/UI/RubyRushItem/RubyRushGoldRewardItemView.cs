/*
 * Wraps a scene node as a gold pass reward tile: size and single icon holder are captured at
 * construction, Position goes through the transform, and each call plays one fixed mode. Modes
 * animations and lock-state animations are separate calls, so callers combine them to show a tile
 * that is still locked.
 */
using System.Collections.Generic;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
    /// <summary>
    /// Gold pass reward tile in the regular background; the animations ignore IsBigItem.
    /// </summary>
    public class RubyRushGoldRewardItemView : RubyRushContentgoldItemRegularBGViewBase, IRubyRushGoldRewardItem
    {
        
        public RubyRushGoldRewardItemView(Node root) : base(root)
        {
            // Captured once; later bounding-rect changes do not update Size.
            Size = BoundingRect.Size;
            ItemHolders = new List<Node> {ItemHolder};
        }
    
        public Size Size { get; }
        public Vector2D Position
        {
            get => TransformModel.Position;
            set => TransformModel.Position = value;
        }
  
        public List<Node> ItemHolders { get; }
        /// <summary>
        /// Kept for the interface; no method here reads it.
        /// </summary>
        public bool IsBigItem { get; set; }

        public void WinAnimation() => Modes_winAnim_item();

        public void StaticWinAnimation() => Modes_static_item();

        public void ShowAnimation() => Modes_show_item();

        public void HideAnimation() => Modes_hide_item();

        public void LockIdleAnimation() => lockStates_lock_idle();
        
        public void LockHideAnimation() => lockStates_lock_hide();
        
        /// <summary>
        /// Showing the lock plays the lock_open state, not a show state.
        /// </summary>
        public void LockShowAnimation() => lockStates_lock_open();
        
        public void LockDisappearAnimation() => lockStates_lock_disappear();
    }
}
