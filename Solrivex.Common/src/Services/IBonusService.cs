/*
 * Declares the asynchronous bonus operations the client can call. They read and collect
 * progressive, daily, invitation, social and sharing bonuses and joining-friends rewards, play the
 * daily bonus game and reset its date. Three of them return results wrapped in Maybe.
 */
namespace Solrivex.Common.Services
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solrivex.Network.Api.Bonus.Dto;
    using Solrivex.Shared.Utils;

    public interface IBonusService
    {
        Task<Maybe<ProgressiveBonusInfo>> GetProgressiveBonusInfo();

        Task<Maybe<ProgressiveBonusInfo>> CollectProgressiveBonus();

        Task<InvitationBonusInfo> CollectInvitationBonus(IEnumerable<string> ivitationIds);

        Task<InvitationInfoResponse> GetInvitationInfo();

        Task<Maybe<DailyBonusInfo>> GetDailyBonusInfo();

        Task<DailyBonusGameResult> PlayDailyBonusGame();

        Task ResetDailyBonusDate();

        Task<SocialBonusInfo> CollectSocialBonus();

        Task ClickOnSharingBonusLink(long userId);

        Task<SharingBonusConfigResponse> GetSharingBonusConfig();

        Task<SharingBonusResponse> CollectSharingBonus();

        Task<CollectFriendJoinedGameRewardResponse> CollectJoiningFriendsReward();

        Task<FriendJoinedGameRewardInfoResponse> GetJoiningFriendsRewardInfo();
    }
}
