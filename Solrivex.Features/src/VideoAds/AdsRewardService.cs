/*
 * Wraps the in-app ad reward endpoints so callers get a Maybe back instead of handling network
 * errors themselves. Both methods build a request from the current session token and formatted
 * time zone. They run the API call through three nested FuncEx.Try layers typed to ParseException,
 * ServerException and NoInternetException, then await it through FuncEx.Do. CollectAdViewed also
 * pushes any returned user into the shared user info holder before handing the result back.
 */
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Inapp;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds
{
    public class AdsRewardService : IAdsRewardService
    {
        private readonly InappApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;

        public AdsRewardService(InappApiService apiService, ISessionHolder sessionHolder, IUserInfoHolder userInfoHolder)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
        }

        public async Task<Maybe<ListAdsAvailableResponse>> ListAdsAvailable()
        {
            // The session token and time zone are read inside the lambda, so they reflect the
            // values when the call runs rather than when the service was constructed.
            return await FuncEx.Do(
                FuncEx.Try<ListAdsAvailableResponse, ParseException>(
                    FuncEx.Try<ListAdsAvailableResponse, ServerException>(
                        FuncEx.Try<ListAdsAvailableResponse, NoInternetException>(
                            FuncEx.Make(
                                () => _apiService.ListAdsAvailable(new BaseTimeZoneAwareRequest { Session = _sessionHolder.SessionToken, TimeZoneId = TimeUtils.GetFormattedTimeZone() })
                            ))))
            ).ConfigureAwait(false);
        }

        public async Task<Maybe<RewardAdsViewedResponse>> CollectAdViewed(string type)
        {
            var result = await FuncEx.Do(
                FuncEx.Try<RewardAdsViewedResponse, ParseException>(
                    FuncEx.Try<RewardAdsViewedResponse, ServerException>(
                        FuncEx.Try<RewardAdsViewedResponse, NoInternetException>(
                            FuncEx.Make(
                                () => _apiService.CollectAdViewed(new TypeTimeZoneAwareRequest() { Session = _sessionHolder.SessionToken, TimeZoneId = TimeUtils.GetFormattedTimeZone(), Type = type })
                            ))))
            ).ConfigureAwait(false);
            // The user info holder is updated only when the response exists and carries both
            // UpdatedUser and its User. Any other result, including an empty Maybe, is returned
            // untouched. The update is awaited first, so callers see the refreshed user once this
            // task completes.
            if (result.HasValue && result.Value.UpdatedUser != null && result.Value.UpdatedUser.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(result.Value.UpdatedUser.User).ConfigureAwait(false);
            }

            return result;
        }
    }
}
