/*
 * Lists the server commands that can be sent in a batched request. Each member except None pairs a
 * lowercase command string, given in its Description attribute, with the response type, given in
 * its BatchCommand attribute. Code that needs a command's string or response type can read these
 * two attributes from the member.
 */
using Solrivex.Shared.Utils;
using System.Runtime.CompilerServices;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Api.Parlays.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.PiggyPrize.Dto;
using Solrivex.Network.Api.CampaignApi.Dto;

namespace Solrivex.Features.RequestBatching {
    /// <summary>
    /// No explicit values follow None, so each member's number is its position, counted from
    /// GetCampaign = 1 and ListPersonalOffers = 2 onward. Inserting or reordering members therefore
    /// changes the numbers of every member after that point.
    /// </summary>
    public enum BatchCommand
    {
        /// <summary>
        /// Default value of the enum, for example in a new field or array slot. It has no command
        /// string or response type, so it stands for no command.
        /// </summary>
        None = 0,
        /// <summary>
        /// DescriptionAttribute is the same attribute as the Description used on the other members,
        /// because C# lets the Attribute suffix be left out.
        /// </summary>
        [DescriptionAttribute("getcampaign")]
        [BatchCommand(typeof(Campaign))]
        GetCampaign,

        [Description("listpersonaloffers")]
        [BatchCommand(typeof(PersonalOfferResponse))]
        ListPersonalOffers,

        [Description("getcontesthistory")]
        [BatchCommand(typeof(UserContestHistoryCollection))]
        GetContestHistory,

        [Description("getsubscriptioninfo")]
        [BatchCommand(typeof(SubscriptionInfoResponse))]
        GetSubscriptionInfo,

        [Description("collectfriendjoinedgamereward")]
        [BatchCommand(typeof(CollectFriendJoinedGameRewardResponse))]
        CollectFriendJoinedGameReward,

        [Description("getgameconfig")]
        [BatchCommand(typeof(GameConfig))]
        GetGameConfig,

        [Description("listadsbanners")]
        [BatchCommand(typeof(AdsBannerResponse))]
        ListAdsBanners,

        [Description("getusertierinfo")]
        [BatchCommand(typeof(UserTierInfoResponse))]
        GetUserTierInfo,

        [Description("getjackpotstate")]
        [BatchCommand(typeof(JackpotStateResponse))]
        GetJackpotState,

        [Description("getrunningcontests")]
        [BatchCommand(typeof(DetailedContestInfoCollection))]
        GetRunningContests,

        [Description("getuserinfo")]
        [BatchCommand(typeof(DetailedUserInfo))]
        GetUserInfo,

        [Description("listinapps")]
        [BatchCommand(typeof(InAppMessageResponse))]
        ListInApps,

        [Description("gethourlybonusinfo")]
        [BatchCommand(typeof(HourlyBonusInfo))]
        GetHourlyBonusInfo,

        [Description("getchallengeconfig")]
        [BatchCommand(typeof(ChallengeConfigResponse))]
        GetChallengeConfig,
        
        [Description("getpiggybankstate")]
        [BatchCommand(typeof(PiggyBankResponse))]
        GetPiggyBankState,

        [Description("getcompetitioninfo")]
        [BatchCommand(typeof(CompetitionInfo))]
        GetCompetitionInfo,

        [Description("getparlaysinfo")]
        [BatchCommand(typeof(UserParlaysInfo))] // getparlaysinfo
        GetParlaysInfo,

        [Description("getuserdailydraw")]
        [BatchCommand(typeof(DailyDrawDTO))]
        GetUserDailyDraw,

        [Description("getexperienceboosterinfo")]
        [BatchCommand(typeof(ExperienceBoosterInfoResponse))]
        GetExperienceBoosterInfo,

        [Description("getdailyrewardbonuses")]
        [BatchCommand(typeof(DailyRewardBonusesResponse))]
        GetDailyRewardBonuses,

        [Description("getuserpiggy")]
        [BatchCommand(typeof(UserPiggyResponse))]
        GetUserPiggy,

        [Description("getdailybonuswheelinfo")]
        [BatchCommand(typeof(DailyBonusWheelInfo))]
        GetDailyBonusWheelInfo,

        [Description("getunplayedfeatures")]
        [BatchCommand(typeof(Solrivex.Network.Api.Common.Dto.UnfinishedFsBonusFeatureResponse))]
        GetUnplayedFeatures,

        /// <summary>
        /// New commands added after this last member keep every existing member's numeric value
        /// unchanged.
        /// </summary>
        [Description("listadsavailable")]
        [BatchCommand(typeof(ListAdsAvailableResponse))]
        ListAdsAvailable,
    }
}
