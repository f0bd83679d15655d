/*
 * Exposes the client's bonus-service calls as thirty-five asynchronous methods, one per remote
 * action. Each method builds a request function that calls the inherited DoRequest with the
 * caller's request object and a ServiceAddress. It then layers the same five
 * ExceptionHandlerFacade handlers over that function in the same order, binds retry settings and
 * the address with Apply, and starts it with Do. Addresses are per-instance readonly fields built
 * from the bonus base URI, the service name, an action string and the POST verb, so every call is
 * sent as POST, including those whose names start with get. C# runs those field initializers
 * before any constructor code, so every method can be used as soon as an instance exists.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.Bonus
{
    /// <summary>
    /// The class adds no mutable state of its own. Across calls it shares only the readonly address
    /// fields below, the two constants, and whatever BaseApiService holds for the dependencies
    /// handed to it.
    /// </summary>
    public class BonusApiService : BaseApiService
    {
        /// <summary>
        /// The verb given to every ServiceAddress in this class. Because it is one constant,
        /// changing it switches all thirty-five endpoints at once, including the ones named get.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// The service segment of every address here. As a protected const, its value is compiled
        /// into derived classes that read it, so those in other assemblies must be rebuilt to see a
        /// change.
        /// </summary>
        protected const string ServiceName = "bonus";

        /// <summary>
        /// Passes the five dependencies straight to BaseApiService and does nothing else. Instance
        /// field initializers run before the base constructor call, so the address fields below are
        /// already built from BaseUri by the time this empty body runs.
        /// </summary>
        public BonusApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Reads NetworkConfig.BonusServiceUri on each access, but only the field initializers use
        /// it. Each instance's addresses therefore get the value read during its construction, and
        /// a later change to that setting reaches only instances created afterwards.
        /// </summary>
        private static string BaseUri => NetworkConfig.BonusServiceUri;

        /// <summary>
        /// The lambda ignores its RetryingParams argument p and sends the captured request to
        /// whatever address a it is given, here BaseTimeZoneAwareRequest in and
        /// DailyBonusWheelInfoDTO out. Apply passes _adsWatchedBonusWheel twice, once to derive
        /// retry settings and once as the target, so both must name the same field. Otherwise the
        /// retry settings and the action called would belong to different endpoints. The task from
        /// Do is returned directly, with no await in this method.
        /// </summary>
        public Task<DailyBonusWheelInfoDTO> AdsWatchedBonusWheel(BaseTimeZoneAwareRequest request) =>
            FuncEx.Make<DailyBonusWheelInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseTimeZoneAwareRequest, DailyBonusWheelInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_adsWatchedBonusWheel), _adsWatchedBonusWheel).Do();

        /// <summary>
        /// Same pipeline with a plain BaseRequest. The response type is string rather than a DTO,
        /// so whatever shape the text has is left for the caller to interpret.
        /// </summary>
        public Task<string> CheckBenefitRewards(BaseRequest request) =>
            FuncEx.Make<string, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, string>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_checkBenefitRewards), _checkBenefitRewards).Do();

        /// <summary>
        /// Takes a SharingBonusRequest and, like CheckBenefitRewards, yields a string.
        /// CollectSharingBonus and GetSharingBonusConfig are the sharing calls with typed results.
        /// </summary>
        public Task<string> ClickOnSharingBonusLink(SharingBonusRequest request) =>
            FuncEx.Make<string, RetryingParams, ServiceAddress>((p, a) => DoRequest<SharingBonusRequest, string>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_clickOnSharingBonusLink), _clickOnSharingBonusLink).Do();

        /// <summary>
        /// Takes its own CollectDailyRewardBonusRequest and returns UpdatedUserDTO, the same result
        /// type as GetAdvertisementReward.
        /// </summary>
        public Task<UpdatedUserDTO> CollectDailyRewardBonus(CollectDailyRewardBonusRequest request) =>
            FuncEx.Make<UpdatedUserDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<CollectDailyRewardBonusRequest, UpdatedUserDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectDailyRewardBonus), _collectDailyRewardBonus).Do();

        /// <summary>
        /// This and CollectMobileFriendJoinedGameReward share request and result types and differ
        /// only in the address field. Swapping the two fields in Apply would still compile but
        /// would call the other action.
        /// </summary>
        public Task<CollectFriendJoinedGameRewardDTO> CollectFriendJoinedGameReward(BaseRequest request) =>
            FuncEx.Make<CollectFriendJoinedGameRewardDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, CollectFriendJoinedGameRewardDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_collectFriendJoinedGameReward), _collectFriendJoinedGameReward).Do();

        /// <summary>
        /// Requires an AdsRewardAwareRequest, while GetHourlyBonusInfo sends a plain BaseRequest.
        /// Both return HourlyBonusInfoDTO.
        /// </summary>
        public Task<HourlyBonusInfoDTO> CollectHourlyBonus(AdsRewardAwareRequest request) =>
            FuncEx.Make<HourlyBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<AdsRewardAwareRequest, HourlyBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectHourlyBonus), _collectHourlyBonus).Do();

        /// <summary>
        /// Sends an InvitationBonusRequest and returns InvitationBonusInfoDTO. GetInvitationInfo
        /// uses a different request type and result type.
        /// </summary>
        public Task<InvitationBonusInfoDTO> CollectInvitationBonus(InvitationBonusRequest request) =>
            FuncEx.Make<InvitationBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<InvitationBonusRequest, InvitationBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectInvitationBonus), _collectInvitationBonus).Do();

        /// <summary>
        /// Identical in types to CollectFriendJoinedGameReward; only
        /// _collectMobileFriendJoinedGameReward as the applied address tells them apart.
        /// </summary>
        public Task<CollectFriendJoinedGameRewardDTO> CollectMobileFriendJoinedGameReward(BaseRequest request) =>
            FuncEx.Make<CollectFriendJoinedGameRewardDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, CollectFriendJoinedGameRewardDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_collectMobileFriendJoinedGameReward), _collectMobileFriendJoinedGameReward).Do();

        /// <summary>
        /// Both this and GetProgressiveBonusInfo send BaseRequest and return
        /// ProgressiveBonusInfoDTO, so the address field is the only thing that distinguishes the
        /// two calls.
        /// </summary>
        public Task<ProgressiveBonusInfoDTO> CollectProgressiveBonus(BaseRequest request) =>
            FuncEx.Make<ProgressiveBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ProgressiveBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectProgressiveBonus), _collectProgressiveBonus).Do();

        /// <summary>
        /// Returns SharingBonusResponse; the handler chain and retry binding match every other
        /// method here.
        /// </summary>
        public Task<SharingBonusResponse> CollectSharingBonus(BaseRequest request) =>
            FuncEx.Make<SharingBonusResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, SharingBonusResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectSharingBonus), _collectSharingBonus).Do();

        /// <summary>
        /// Mirrors GetSocialBonusInfo in request and result types; the pair differ only in which
        /// ServiceAddress is passed to Apply.
        /// </summary>
        public Task<SocialBonusInfoDTO> CollectSocialBonus(BaseRequest request) =>
            FuncEx.Make<SocialBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, SocialBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_collectSocialBonus), _collectSocialBonus).Do();

        /// <summary>
        /// Despite the get prefix it is sent as POST like every call here. It takes a
        /// BaseBonusRequest and returns UpdatedUserDTO, as CollectDailyRewardBonus does.
        /// </summary>
        public Task<UpdatedUserDTO> GetAdvertisementReward(BaseBonusRequest request) =>
            FuncEx.Make<UpdatedUserDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseBonusRequest, UpdatedUserDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getAdvertisementReward), _getAdvertisementReward).Do();

        /// <summary>
        /// One of five calls taking BaseBonusRequest, with GetAdvertisementReward,
        /// GetDailyBonusWheelInfo, PlayDailyBonusGame and PlayDailyBonusWheel. The result here is
        /// DailyBonusInfoDTO.
        /// </summary>
        public Task<DailyBonusInfoDTO> GetDailyBonusInfo(BaseBonusRequest request) =>
            FuncEx.Make<DailyBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseBonusRequest, DailyBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getDailyBonusInfo), _getDailyBonusInfo).Do();

        /// <summary>
        /// Returns the same DailyBonusWheelInfoDTO as AdsWatchedBonusWheel, though that call takes
        /// a BaseTimeZoneAwareRequest instead of a BaseBonusRequest.
        /// </summary>
        public Task<DailyBonusWheelInfoDTO> GetDailyBonusWheelInfo(BaseBonusRequest request) =>
            FuncEx.Make<DailyBonusWheelInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseBonusRequest, DailyBonusWheelInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_getDailyBonusWheelInfo), _getDailyBonusWheelInfo).Do();

        /// <summary>
        /// Takes a plain BaseRequest and returns DailyRewardBonusesDTO. CollectDailyRewardBonus
        /// goes to a separate address with its own request type.
        /// </summary>
        public Task<DailyRewardBonusesDTO> GetDailyRewardBonuses(BaseRequest request) =>
            FuncEx.Make<DailyRewardBonusesDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, DailyRewardBonusesDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getDailyRewardBonuses), _getDailyRewardBonuses).Do();

        /// <summary>
        /// One of three calls taking BaseTimeZoneAwareRequest, with AdsWatchedBonusWheel and
        /// GetMinigame. It returns the same ExperienceBoosterInfoDTO as UseExperienceBooster.
        /// </summary>
        public Task<ExperienceBoosterInfoDTO> GetExperienceBoosterInfo(BaseTimeZoneAwareRequest request) =>
            FuncEx.Make<ExperienceBoosterInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseTimeZoneAwareRequest, ExperienceBoosterInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_getExperienceBoosterInfo), _getExperienceBoosterInfo).Do();

        /// <summary>
        /// Shares both BaseRequest and FriendJoinedGameRewardInfoResponse with
        /// GetMobileFriendJoinedGameReward; the applied address alone selects the action.
        /// </summary>
        public Task<FriendJoinedGameRewardInfoResponse> GetFriendJoinedGameRewardInfo(BaseRequest request) =>
            FuncEx.Make<FriendJoinedGameRewardInfoResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, FriendJoinedGameRewardInfoResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_getFriendJoinedGameRewardInfo), _getFriendJoinedGameRewardInfo).Do();

        /// <summary>
        /// Plain BaseRequest in, HourlyBonusInfoDTO out; CollectHourlyBonus returns the same type
        /// but needs the ads-aware request.
        /// </summary>
        public Task<HourlyBonusInfoDTO> GetHourlyBonusInfo(BaseRequest request) =>
            FuncEx.Make<HourlyBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, HourlyBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getHourlyBonusInfo), _getHourlyBonusInfo).Do();

        /// <summary>
        /// The only method taking BaseInvitationBonusRequest. It returns InvitationInfoDTO rather
        /// than the InvitationBonusInfoDTO of CollectInvitationBonus.
        /// </summary>
        public Task<InvitationInfoDTO> GetInvitationInfo(BaseInvitationBonusRequest request) =>
            FuncEx.Make<InvitationInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseInvitationBonusRequest, InvitationInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_getInvitationInfo), _getInvitationInfo).Do();

        /// <summary>
        /// Time-zone-aware request returning MinigameInfoResponse. PlayMinigame sends its own
        /// PlayMinigameRequest to a separate address.
        /// </summary>
        public Task<MinigameInfoResponse> GetMinigame(BaseTimeZoneAwareRequest request) =>
            FuncEx.Make<MinigameInfoResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseTimeZoneAwareRequest, MinigameInfoResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getMinigame), _getMinigame).Do();

        /// <summary>
        /// Plain BaseRequest returning MinigameBonusInfoResponse; its play counterpart is
        /// PlayMinigameAfterPurchase with PlayMinigameBonusRequest.
        /// </summary>
        public Task<MinigameBonusInfoResponse> GetMinigameAfterPurchaseInfo(BaseRequest request) =>
            FuncEx.Make<MinigameBonusInfoResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, MinigameBonusInfoResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_getMinigameAfterPurchaseInfo), _getMinigameAfterPurchaseInfo).Do();

        /// <summary>
        /// Takes BaseRequest and returns FriendJoinedGameRewardInfoResponse, the same types as
        /// GetFriendJoinedGameRewardInfo. The chain is only split across lines differently; the
        /// handler order is unchanged.
        /// </summary>
        public Task<FriendJoinedGameRewardInfoResponse> GetMobileFriendJoinedGameReward(BaseRequest request) =>
            FuncEx.Make<FriendJoinedGameRewardInfoResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, FriendJoinedGameRewardInfoResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_getMobileFriendJoinedGameReward), _getMobileFriendJoinedGameReward).Do();

        /// <summary>
        /// Plain BaseRequest in, PiggyBankDisplayModeDTO out, sent to the getPiggyBankDisplayMode
        /// action.
        /// </summary>
        public Task<PiggyBankDisplayModeDTO> GetPiggyBankDisplayMode(BaseRequest request) =>
            FuncEx.Make<PiggyBankDisplayModeDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, PiggyBankDisplayModeDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_getPiggyBankDisplayMode), _getPiggyBankDisplayMode).Do();

        /// <summary>
        /// Returns PiggyBankInfoDTO, the same type PiggyBankMultiplyMode returns after sending a
        /// MultiplyModeRequest.
        /// </summary>
        public Task<PiggyBankInfoDTO> GetPiggyBankState(BaseRequest request) =>
            FuncEx.Make<PiggyBankInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, PiggyBankInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getPiggyBankState), _getPiggyBankState).Do();

        /// <summary>
        /// Same types as CollectProgressiveBonus; only _getProgressiveBonusInfo as the address
        /// differs.
        /// </summary>
        public Task<ProgressiveBonusInfoDTO> GetProgressiveBonusInfo(BaseRequest request) =>
            FuncEx.Make<ProgressiveBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ProgressiveBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getProgressiveBonusInfo), _getProgressiveBonusInfo).Do();

        /// <summary>
        /// Returns SharingBonusConfigResponse for a plain BaseRequest, through the same
        /// five-handler chain.
        /// </summary>
        public Task<SharingBonusConfigResponse> GetSharingBonusConfig(BaseRequest request) =>
            FuncEx.Make<SharingBonusConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, SharingBonusConfigResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getSharingBonusConfig), _getSharingBonusConfig).Do();

        /// <summary>
        /// Same request and result types as CollectSocialBonus, with _getSocialBonusInfo as the
        /// applied address.
        /// </summary>
        public Task<SocialBonusInfoDTO> GetSocialBonusInfo(BaseRequest request) =>
            FuncEx.Make<SocialBonusInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, SocialBonusInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_getSocialBonusInfo), _getSocialBonusInfo).Do();

        /// <summary>
        /// Sends an InvitedUserRequest and, like CheckBenefitRewards, ClickOnSharingBonusLink and
        /// ResetDailyBonusDate, yields the raw response as a string.
        /// </summary>
        public Task<string> InvitedUser(InvitedUserRequest request) =>
            FuncEx.Make<string, RetryingParams, ServiceAddress>((p, a) => DoRequest<InvitedUserRequest, string>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_invitedUser), _invitedUser).Do();

        /// <summary>
        /// Takes a MultiplyModeRequest and returns PiggyBankInfoDTO, matching GetPiggyBankState's
        /// result type.
        /// </summary>
        public Task<PiggyBankInfoDTO> PiggyBankMultiplyMode(MultiplyModeRequest request) =>
            FuncEx.Make<PiggyBankInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<MultiplyModeRequest, PiggyBankInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_piggyBankMultiplyMode), _piggyBankMultiplyMode).Do();

        /// <summary>
        /// BaseBonusRequest in, DailyBonusGameResultDTO out; the retry settings come from
        /// _playDailyBonusGame like the target.
        /// </summary>
        public Task<DailyBonusGameResultDTO> PlayDailyBonusGame(BaseBonusRequest request) =>
            FuncEx.Make<DailyBonusGameResultDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseBonusRequest, DailyBonusGameResultDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_playDailyBonusGame), _playDailyBonusGame).Do();

        /// <summary>
        /// BaseBonusRequest in, DailyBonusWheelResultDTO out, distinct from the
        /// DailyBonusWheelInfoDTO of the wheel info calls.
        /// </summary>
        public Task<DailyBonusWheelResultDTO> PlayDailyBonusWheel(BaseBonusRequest request) =>
            FuncEx.Make<DailyBonusWheelResultDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseBonusRequest, DailyBonusWheelResultDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_playDailyBonusWheel), _playDailyBonusWheel).Do();

        /// <summary>
        /// Sends a PlayMinigameRequest and returns PlayMinigameResponse through the same handler
        /// chain.
        /// </summary>
        public Task<PlayMinigameResponse> PlayMinigame(PlayMinigameRequest request) =>
            FuncEx.Make<PlayMinigameResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<PlayMinigameRequest, PlayMinigameResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_playMinigame), _playMinigame).Do();

        /// <summary>
        /// Sends a PlayMinigameBonusRequest and returns PlayMinigameBonusResponse, separate from
        /// the PlayMinigame types.
        /// </summary>
        public Task<PlayMinigameBonusResponse> PlayMinigameAfterPurchase(PlayMinigameBonusRequest request) =>
            FuncEx.Make<PlayMinigameBonusResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<PlayMinigameBonusRequest, PlayMinigameBonusResponse>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet).Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest).Apply(RetryingParams(_playMinigameAfterPurchase), _playMinigameAfterPurchase).Do();

        /// <summary>
        /// Plain BaseRequest with a string result; as with every method here, the call is rebuilt
        /// on each invocation, so nothing is cached between calls.
        /// </summary>
        public Task<string> ResetDailyBonusDate(BaseRequest request) =>
            FuncEx.Make<string, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, string>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_resetDailyBonusDate), _resetDailyBonusDate).Do();

        /// <summary>
        /// The only method taking UseXPBoosterRequest. It returns ExperienceBoosterInfoDTO, like
        /// GetExperienceBoosterInfo.
        /// </summary>
        public Task<ExperienceBoosterInfoDTO> UseExperienceBooster(UseXPBoosterRequest request) =>
            FuncEx.Make<ExperienceBoosterInfoDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<UseXPBoosterRequest, ExperienceBoosterInfoDTO>(a, request)).Wrap(ExceptionHandlerFacade.TryGetBatchedResponse).Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed).Wrap(ExceptionHandlerFacade.RetryWhenServerError).Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(_useExperienceBooster), _useExperienceBooster).Do();

        /// <summary>
        /// Each address field pairs with one method above and carries an action string equal to its
        /// own name without the underscore. Being instance fields, a new set of thirty-five is
        /// built for every BonusApiService. Adding an endpoint needs both a field here and a method
        /// passing that field twice to Apply.
        /// </summary>
        private readonly ServiceAddress _adsWatchedBonusWheel = new ServiceAddress(BaseUri, ServiceName, "adsWatchedBonusWheel", HttpMethod);

        private readonly ServiceAddress _checkBenefitRewards = new ServiceAddress(BaseUri, ServiceName, "checkBenefitRewards", HttpMethod);

        private readonly ServiceAddress _clickOnSharingBonusLink = new ServiceAddress(BaseUri, ServiceName, "clickOnSharingBonusLink", HttpMethod);

        private readonly ServiceAddress _collectDailyRewardBonus = new ServiceAddress(BaseUri, ServiceName, "collectDailyRewardBonus", HttpMethod);

        private readonly ServiceAddress _collectFriendJoinedGameReward = new ServiceAddress(BaseUri, ServiceName, "collectFriendJoinedGameReward", HttpMethod);

        private readonly ServiceAddress _collectHourlyBonus = new ServiceAddress(BaseUri, ServiceName, "collectHourlyBonus", HttpMethod);

        private readonly ServiceAddress _collectInvitationBonus = new ServiceAddress(BaseUri, ServiceName, "collectInvitationBonus", HttpMethod);

        /// <summary>
        /// Mobile counterpart of _collectFriendJoinedGameReward. The request and result types are
        /// shared, so only this action string keeps the two calls apart.
        /// </summary>
        private readonly ServiceAddress _collectMobileFriendJoinedGameReward = new ServiceAddress(BaseUri, ServiceName, "collectMobileFriendJoinedGameReward", HttpMethod);

        private readonly ServiceAddress _collectProgressiveBonus = new ServiceAddress(BaseUri, ServiceName, "collectProgressiveBonus", HttpMethod);

        private readonly ServiceAddress _collectSharingBonus = new ServiceAddress(BaseUri, ServiceName, "collectSharingBonus", HttpMethod);

        private readonly ServiceAddress _collectSocialBonus = new ServiceAddress(BaseUri, ServiceName, "collectSocialBonus", HttpMethod);

        private readonly ServiceAddress _getAdvertisementReward = new ServiceAddress(BaseUri, ServiceName, "getAdvertisementReward", HttpMethod);

        private readonly ServiceAddress _getDailyBonusInfo = new ServiceAddress(BaseUri, ServiceName, "getDailyBonusInfo", HttpMethod);

        private readonly ServiceAddress _getDailyBonusWheelInfo = new ServiceAddress(BaseUri, ServiceName, "getDailyBonusWheelInfo", HttpMethod);

        private readonly ServiceAddress _getDailyRewardBonuses = new ServiceAddress(BaseUri, ServiceName, "getDailyRewardBonuses", HttpMethod);

        private readonly ServiceAddress _getExperienceBoosterInfo = new ServiceAddress(BaseUri, ServiceName, "getExperienceBoosterInfo", HttpMethod);

        private readonly ServiceAddress _getFriendJoinedGameRewardInfo = new ServiceAddress(BaseUri, ServiceName, "getFriendJoinedGameRewardInfo", HttpMethod);

        private readonly ServiceAddress _getHourlyBonusInfo = new ServiceAddress(BaseUri, ServiceName, "getHourlyBonusInfo", HttpMethod);

        private readonly ServiceAddress _getInvitationInfo = new ServiceAddress(BaseUri, ServiceName, "getInvitationInfo", HttpMethod);

        private readonly ServiceAddress _getMinigame = new ServiceAddress(BaseUri, ServiceName, "getMinigame", HttpMethod);

        private readonly ServiceAddress _getMinigameAfterPurchaseInfo = new ServiceAddress(BaseUri, ServiceName, "getMinigameAfterPurchaseInfo", HttpMethod);

        /// <summary>
        /// Paired with GetMobileFriendJoinedGameReward. Its action string, like
        /// _getFriendJoinedGameRewardInfo's, is the only difference between those two calls.
        /// </summary>
        private readonly ServiceAddress _getMobileFriendJoinedGameReward = new ServiceAddress(BaseUri, ServiceName, "getMobileFriendJoinedGameReward", HttpMethod);

        private readonly ServiceAddress _getPiggyBankDisplayMode = new ServiceAddress(BaseUri, ServiceName, "getPiggyBankDisplayMode", HttpMethod);

        private readonly ServiceAddress _getPiggyBankState = new ServiceAddress(BaseUri, ServiceName, "getPiggyBankState", HttpMethod);

        private readonly ServiceAddress _getProgressiveBonusInfo = new ServiceAddress(BaseUri, ServiceName, "getProgressiveBonusInfo", HttpMethod);

        private readonly ServiceAddress _getSharingBonusConfig = new ServiceAddress(BaseUri, ServiceName, "getSharingBonusConfig", HttpMethod);

        private readonly ServiceAddress _getSocialBonusInfo = new ServiceAddress(BaseUri, ServiceName, "getSocialBonusInfo", HttpMethod);

        private readonly ServiceAddress _invitedUser = new ServiceAddress(BaseUri, ServiceName, "invitedUser", HttpMethod);

        private readonly ServiceAddress _piggyBankMultiplyMode = new ServiceAddress(BaseUri, ServiceName, "piggyBankMultiplyMode", HttpMethod);

        private readonly ServiceAddress _playDailyBonusGame = new ServiceAddress(BaseUri, ServiceName, "playDailyBonusGame", HttpMethod);

        private readonly ServiceAddress _playDailyBonusWheel = new ServiceAddress(BaseUri, ServiceName, "playDailyBonusWheel", HttpMethod);

        private readonly ServiceAddress _playMinigame = new ServiceAddress(BaseUri, ServiceName, "playMinigame", HttpMethod);

        private readonly ServiceAddress _playMinigameAfterPurchase = new ServiceAddress(BaseUri, ServiceName, "playMinigameAfterPurchase", HttpMethod);

        /// <summary>
        /// Used by ResetDailyBonusDate, one of four methods whose response is read as a string.
        /// </summary>
        private readonly ServiceAddress _resetDailyBonusDate = new ServiceAddress(BaseUri, ServiceName, "resetDailyBonusDate", HttpMethod);

        /// <summary>
        /// Used by UseExperienceBooster. As with every field here, BaseUri is read once, when this
        /// instance is constructed.
        /// </summary>
        private readonly ServiceAddress _useExperienceBooster = new ServiceAddress(BaseUri, ServiceName, "useExperienceBooster", HttpMethod);
    }
}
