/*
 * Adapts a gold-tier reward scene view to IRubyRushGoldRewardItem. Like the free item view, it
 * exposes size, position and two item holders, and switches the win, static-win and show
 * animations on IsBigItem. It also exposes four lock-state animations.
 */
using System.Collections.Generic;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
    internal class RubyRushGoldBigRewardItemView : RubyRushContentgoldItemBigBGViewBase, IRubyRushGoldRewardItem
    {
        
        public RubyRushGoldBigRewardItemView(Node root) : base(root)
        {
            // Snapshot of BoundingRect taken at construction; later layout changes are not
            // reflected.
            Size = BoundingRect.Size;
            ItemHolders = new List<Node> {ItemHolder_0, ItemHolder_1};
        }
    
        public Size Size { get; }
        public Vector2D Position
        {
            get => TransformModel.Position;
            set => TransformModel.Position = value;
        }
  
        public List<Node> ItemHolders { get; }
        /// <summary>
        /// Left unset it stays false, which selects the mini variants.
        /// </summary>
        public bool IsBigItem { get; set; }
        
        public void WinAnimation()
        {
            if (IsBigItem)
            {
                Modes_winAnim_item();
            }
            else
            {
                Modes_winAnim_itemMini();
            }
        }

        public void StaticWinAnimation()
        {
            if (IsBigItem)
            {
                Modes_static_item();
            }
            else
            {
                Modes_static_itemMini();
            }
        }

        public void ShowAnimation()
        {
            if (IsBigItem)
            {
                Modes_show_item();
            }
            else
            {
                Modes_show_itemMini();
            }
        }

        /// <summary>
        /// No mini variant: hiding is the same for big and small items.
        /// </summary>
        public void HideAnimation() => Modes_hide_item();

        public void LockIdleAnimation() => lockStates_lock_idle();
        
        public void LockHideAnimation() => lockStates_lock_hide();
        
        /// <summary>
        /// Plays the lock_open state; there is no lock state named show.
        /// </summary>
        public void LockShowAnimation() => lockStates_lock_open();
        
        /// <summary>
        /// Each lock method forwards directly to one lockStates call, with no IsBigItem check.
        /// </summary>
        public void LockDisappearAnimation() => lockStates_lock_disappear();
        
    }
}
