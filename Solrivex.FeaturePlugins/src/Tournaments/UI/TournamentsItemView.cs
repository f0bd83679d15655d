/*
 * Adapts the generated tournament row view to ITournamentsItemView by exposing its bounds and
 * transform, and by forwarding three state switches to the generated state calls.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsItemView : TournamentsregularItemViewBase, ITournamentsItemView
    {
        public TournamentsItemView(Node root) : base(root)
        {
        }

        public Rectangle Bounds => BoundingRect;
        public TransformModel Transform => TransformModel;

        /// <summary>
        /// Each method forwards to one generated state call, so callers never touch the generated
        /// names.
        /// </summary>
        public void ModesWaitingState() => Modes_modes_waiting();
        public void VipShowState() => vipStates_vip_show();
        public void AvatarHolderState() => avatarStates_avatar_holder();
    }
}
