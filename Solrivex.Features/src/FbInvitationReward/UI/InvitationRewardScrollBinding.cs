/*
 * Binds joined-friend models to JoinedFriendItemView children from the given provider, adding
 * nothing to the base scroll binding.
 */
using Solrivex.Common.Scroll;

namespace Solrivex.Features.FbInvitationReward.UI
{
    public class InvitationRewardScrollBinding : ScrollBindingBase< JoinedFriendModel, JoinedFriendItemView >
    {
        public InvitationRewardScrollBinding( IChildViewProvider<JoinedFriendItemView> childProvider ) : base( childProvider )
        {
        }
    }
}
