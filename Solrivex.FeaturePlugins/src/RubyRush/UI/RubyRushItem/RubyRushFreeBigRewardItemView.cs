/*
 * Adapts a free-tier reward scene view to IRubyRushRewardItem. It exposes the view's size,
 * position and two item holders, and routes the win, static-win and show animations to the full or
 * mini variant depending on IsBigItem.
 */
using System.Collections.Generic;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
    public class RubyRushFreeBigRewardItemView : RubyRushContentfreeItemBigBGViewBase, IRubyRushRewardItem
    {
        
        public RubyRushFreeBigRewardItemView(Node root) : base(root)
        {
            // Size is read from BoundingRect once here and never updated afterwards.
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
        /// False by default, so the mini animation variants play until a caller sets it.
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
        /// Plays the same hide mode whatever IsBigItem is.
        /// </summary>
        public void HideAnimation() => Modes_hide_item();
        
    }
}
