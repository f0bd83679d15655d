/*
 * Adapts the regular progress scene view to IRubyRushProgressReward. It exposes the view's size,
 * position, main progress bar and level text, and passes the show and indicator animations
 * straight through.
 */
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
    public class RubyRushProgressRewardView : RubyRushContentprogressRegularSceneViewBase, IRubyRushProgressReward
    {
        
        public RubyRushProgressRewardView(Node root) : base(root)
        {
            // Taken from BoundingRect once when the view is built.
            Size = BoundingRect.Size;
        }
    
        public Size Size { get; }
        public Vector2D Position
        {
            get => TransformModel.Position;
            set => TransformModel.Position = value;
        }

        /// <summary>
        /// The same PbarMain instance, not a copy, so values set here show on screen.
        /// </summary>
        public ProgressBarNode Progress => PbarMain;

        public BitmapTextNode StationText => LevelIndicatorText;
        public void ShowAnimation() => Modes_show();
        public void ShowIndicatorAnimation() => levelProgressIndicator_anim_indicator();
        public void HideIndicatorAnimation() => levelProgressIndicator_hide_indicator();
        public void DoneIndicatorAnimation() => levelProgressIndicator_done_indicator();
        
    }
}
