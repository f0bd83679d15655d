/*
 * Player row view that exposes its bounding rectangle and transform model through
 * ITournamentsItemView and maps state requests onto base-class state methods.
 */
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsPlayerItemView :
        TournamentsplayerItemViewBase,
        ITournamentsItemView
    {
        public Rectangle Bounds => BoundingRect;

        public TransformModel Transform => TransformModel;

        /// <summary>
        /// The waiting state has no effect for this item.
        /// </summary>
        public void ModesWaitingState()
        {
        }

        public void VipShowState() => vipStates_vip_show();

        public void AvatarHolderState() => avatarStates_avatar_holder();

        public TournamentsPlayerItemView(Node root)
           : base(root)
        {

        }
    }
}
