/*
 * Holds the FbInvitationReward action name as a string constant.
 */
namespace Solrivex.Features.FbInvitationReward
{
    public static class FbInvitationRewardConstants
    {
        public static class Actions
        {
            public const string FbInvitationReward = "fb_invitation_reward";
        }
    }
}
