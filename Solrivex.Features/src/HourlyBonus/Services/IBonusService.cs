/*
 * Declares a bonus service whose calls are almost all awaitable. They cover experience boosters,
 * invitation, daily and mega bonus wheels, social and sharing bonuses, friend-joined rewards, the
 * hourly bonus, advertisement rewards and piggy bank state. Two reads wrap their DTO in Maybe<T>
 * rather than returning it bare. The synchronous members are the social bonus check, the
 * NeedRefreshDailyBonusState flag and the MegaBonusWon event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.HourlyBonus.Services
{
    /// <summary>
    /// Booster size passed to UseExperienceBooster, labelled "small" or "big".
    /// </summary>
    public enum XpBoosterType
    {
        [Description("small")]
        Small,
        [Description("big")]
        Big,
    }

    public interface IBonusService
    {
        Task<XpBoosterInfo> GetExperienceBoosterInfo();
        Task<XpBoosterInfo> UseExperienceBooster(XpBoosterType type);
        Task<InvitationBonusInfoDTO> CollectInvitationBonus(IEnumerable<string> ivitationIds);
        Task<InvitationInfoDTO> GetInvitationInfo();
        Task<Maybe<DailyBonusInfoDTO> > GetDailyBonusInfoDTO();
        Task<DailyBonusGameResultDTO> PlayDailyBonusGame();
		/// <summary>
		/// There are two overloads. This one takes a starting round number and the other takes
		/// none.
		/// </summary>
		Task<DailyBonusWheelResultDTO> PlayMegaBonusGame(int startRound);
		Task<DailyBonusWheelResultDTO> PlayMegaBonusGame();
		Task ResetDailyBonusDate();
        Task<SocialBonusInfoDTO> CollectSocialBonus();
        Task<SocialBonusInfoDTO> GetSocialBonusInfo();
        /// <summary>
        /// This is the only bonus query that returns a bool directly instead of a Task.
        /// </summary>
        bool IsSocialBonusCanBeCollected();
        Task ClickOnSharingBonusLink(long userId);
        Task<SharingBonusConfigResponse> GetSharingBonusConfig();
        Task<SharingBonusResponse> CollectSharingBonus();
        Task<CollectFriendJoinedGameRewardDTO> CollectJoiningFriendsReward();
        Task<FriendJoinedGameRewardInfoResponse> GetJoiningFriendsRewardInfo();
		Task<Maybe<DailyBonusWheelInfoDTO> > GetMegaBonusWheelInfo();
		Task<PiggyBankDisplayModeDTO> GetPiggyBankDisplayMode();
		Task<PiggyBankInfoDTO> GetPiggyBankState();

		event Action MegaBonusWon;

        bool NeedRefreshDailyBonusState { get; }

        Task InvitedUser(long userId);
        Task<CollectFriendJoinedGameRewardDTO> CollectMobileFriendJoinedGameReward();
        Task<FriendJoinedGameRewardInfoResponse> GetMobileFriendJoinedGameReward();
        Task<HourlyBonusInfoDTO> GetHourlyBonusInfoDTO();
        Task<UpdatedUserDTO> GetAdvertisementReward();
        /// <summary>
        /// Here a single bool argument chooses the collect variant, rather than a separate method
        /// for each variant.
        /// </summary>
        Task<HourlyBonusInfoDTO> CollectHourlyBonus(bool collectReward);
        Task<DailyBonusWheelInfoDTO> AdsWatchedBonusWheel();
        Task<PiggyBankInfoDTO> SetPiggyBankMultipleMode(bool enable);
    }
}
