/*
 * Per-friend data for the reward popup: the user record and a reward share, with the user's social
 * id as the base icon model id. The one-argument constructor stores -1 as the reward.
 */
namespace Solrivex.Features.FbInvitationReward.UI
{
    using Solrivex.Features.Common.UI.Common;
    using Solrivex.Network.Api.Common.Dto;

    public class JoinedFriendModel : IconModelBase
    {
        public UserDTO User { get; private set; }

        public double Reward { get; private set; }

        public JoinedFriendModel(UserDTO user) : this(user, -1)
        {
        }

        public JoinedFriendModel(UserDTO user, double reward) : base(user.SocialId)
        {
            User = user;
            Reward = reward;
        }
    }
}
