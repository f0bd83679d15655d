/*
 * Builds gift and compensation requests for the game server and hands them to the gift API client,
 * and the collect paths push the returned user data into the user info holder. Each call reads the
 * current session token from the session holder when its request is built. Most requests also
 * carry the formatted local time zone. Several collect and ask paths record a success or failure
 * analytics event and then rethrow, so callers still see the original exception. Collecting a
 * compensation also raises the CompensationCollected event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
    public class GiftService : IGiftService
    {
        /// <summary>
        /// Gift type strings sent in request Type fields; FreeCoins is used for sending, collecting
        /// and cancelling coin gifts.
        /// </summary>
        public const string Compensation = "balanceCompensation";
        public const string FreeCoins = "coins";

        /// <summary>
        /// Starts with an empty handler, and subscribers cannot remove it because they hold no
        /// reference to it, so the event can be invoked without a null check.
        /// </summary>
        public event Action CompensationCollected = () => { };
        private readonly GiftApiService _giftApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAnalyticsService _analytics; 

        public GiftService(GiftApiService giftApiService, ISessionHolder sessionHolder, IUserInfoHolder userInfoHolder, IAnalyticsService analytics)
        {
            _giftApiService = giftApiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _analytics = analytics;
        }

        private void UpdateUserInfo(UserDTO user)
        {
            _userInfoHolder.UpdateUserInfoSafe(user);
        }

        /// <summary>
        /// Same request as GetCollectibles, except that PushName carries the notification type so
        /// the server can filter the list by it.
        /// </summary>
        public async Task<Maybe<CompensationsResponse>> GetCompensations(string notificationType)
        {
            var request = new CompensationListRequest
            {
                Session = _sessionHolder.SessionToken
            };
            request.PushName = notificationType;
            // The call goes through the FuncEx Make/Try/Do chain, so callers get a Maybe instead
            // of the bare response.
            return await FuncEx.Make(() => _giftApiService.GetCompensations(request)).Try().Do().ConfigureAwait(false);
        }

        public async Task<Maybe<CompensationsResponse>> GetCollectibles()
        {
            var request = new CompensationListRequest
            {
                Session = _sessionHolder.SessionToken
            };
            // PushName is left unset here, which is the only difference from GetCompensations.
            return await FuncEx.Make(() => _giftApiService.GetCompensations(request)).Try().Do().ConfigureAwait(false);
        }


        public async Task<CollectGiftsResponse> CollectCompensationGiftById(List<long> giftIds, string giftType)
        {
            var request = new CollectGiftsRequest
            {
                Gifts = new List<TypedGifts>
                {
                    new TypedGifts
                    {
                        // Ids are sent as strings, so giftIds [5, 12] become ["5", "12"] under the
                        // caller's gift type.
                        Ids =  giftIds.Select(id => id.ToString()).ToList() ,
                        Type = giftType
                        
                    }
                },
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            // If the server call throws, the exception propagates before the event is raised or
            // user info is updated.
            var response = await _giftApiService.CollectCompensationsById(request).ConfigureAwait(false);
            // The event is raised before the user info update below, so handlers still see the
            // previous user data. Because of ConfigureAwait(false), they may run off the caller's
            // synchronization context.
            CompensationCollected();
            await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Collects one gift whose server-side parameters identify a machine, and otherwise follows
        /// the same order as CollectCompensationGiftById.
        /// </summary>
        public async Task<CollectGiftsResponse> ParametrizedCompensationById(long giftId, string giftType, long machineId)
        {
            var request = new CollectParametrizedGiftRequest
            {
                Gifts = new List<ParametrizedGift>{
                    new ParametrizedGift {
                      ParametrizedIds = new List<ParametrizedId_String_String> {
                        new ParametrizedId_String_String {
                          // The Params value is a hand-built JSON object, so machineId 42 produces
                          // {"machineId":42}. The doubled braces in the interpolated string are
                          // literal braces.
                          Id = giftId.ToString(),
                          Params = $"{{\"machineId\":{machineId}}}"
                        }
                      },
                      Type = giftType
                    }
                },
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            var response = await _giftApiService.ParametrizedCompensationsById(request).ConfigureAwait(false);
            CompensationCollected();
            await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
            return response;
        }

        public async Task<CollectGiftsResponse> CollectGabyDailyGift()
        {
            var request = new BaseGiftRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            // Both the server call and the user info update are inside the try, so a failure in
            // either one records Failed before the exception is rethrown.
            try
            {
                var response = await _giftApiService.CollectGabyDailyGift(request).ConfigureAwait(false);
                await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectGabyGift,
                    AnalyticsAliases.Gifts.Succeed);
                return response;
            }
            catch
            {
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectGabyGift,
                    AnalyticsAliases.Gifts.Failed);
                // A bare throw rethrows the original exception and keeps its stack trace.
                throw;
            }
        }
        
        public async Task<CollectGiftsResponse> CollectLegacyDailyGift()
        {
            var request = new BaseGiftRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            // Same pattern as the daily gift above, but it uses the legacy endpoint and the
            // CollectLegacyGift analytics action.
            try
            {
                var response = await _giftApiService.CollectLegacyGift(request).ConfigureAwait(false);
                await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectLegacyGift,
                    AnalyticsAliases.Gifts.Succeed);
                return response;
            }
            catch
            {
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectLegacyGift,
                    AnalyticsAliases.Gifts.Failed);
                throw;
            }
        }

        /// <summary>
        /// Collects coin gifts by id, always with the FreeCoins type. Analytics are recorded under
        /// the CollectCoins action.
        /// </summary>
        public async Task<CollectGiftsResponse> CollectFreeCoinsGiftById(List<long> giftIds)
        {
            var request = new CollectGiftsRequest
            {
                Gifts = new List<TypedGifts>
                {
                    new TypedGifts
                    {
                        Ids = giftIds.Select(id => id.ToString()).ToList(),
                        Type = FreeCoins

                    }
                },
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            try
            {
                var response = await _giftApiService.CollectGiftsById(request).ConfigureAwait(false);
                await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectCoins,
                    AnalyticsAliases.Gifts.Succeed);
                return response;
            }
            catch
            {
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectCoins,
                    AnalyticsAliases.Gifts.Failed);
                throw;
            }
        }

        /// <summary>
        /// Returns a different result type from the other collect methods, so the updated user is
        /// read from response.User.User instead of UpdatedUser.
        /// </summary>
        public async Task<CollectUserGiftsResultDTO> CollectAndSendBackAllGifts()
        {
            var request = new BaseGiftRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            try
            {
                var response = await _giftApiService.CollectAndSendBackAllGifts(request).ConfigureAwait(false);
                await _userInfoHolder.UpdateUserInfoSafe(response.User.User).ConfigureAwait(false);
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectCoins,
                    AnalyticsAliases.Gifts.Succeed);
                return response;
            }
            catch
            {
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.CollectCoins,
                    AnalyticsAliases.Gifts.Failed);
                throw;
            }
        }

        /// <summary>
        /// The enum's description text becomes the request Type string sent to the server with the
        /// token.
        /// </summary>
        public async Task<CollectGiftsResponse> CollectSocialGiftByToken(string token, SocialGiftType type)
        {
            var request = new SocialGiftCollectRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Type = type.GetDescription(),
                Token = token
            };
            var response = await _giftApiService.CollectSocialGift(request).ConfigureAwait(false);
            // No analytics are recorded and no event is raised here; only the user data is
            // refreshed.
            await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
            return response;
        }


        /// <summary>
        /// A null limit is passed through as a null Count, leaving the list size to the server.
        /// </summary>
        public Task<GiftListDTO> ListGifts(int? limit = null)
        {
            var request = new ListGiftsRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Count = limit
            };
            // Returns the API task directly with no await, user update or analytics, so any
            // exception surfaces to whoever awaits it.
            return _giftApiService.ListGifts(request);
        }

        public Task<CoinsGiftResultDTO> CoinsGift()
        {
            var request = new BaseGiftRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            return _giftApiService.CoinsGift(request);
        }

        public Task<Maybe<IntegerResponse>> CountGifts()
        {
            var request = new BaseGiftRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            // Wrapped in the same FuncEx chain as the compensation lists, so callers get a Maybe
            // of the count.
            return FuncEx.Make(() => _giftApiService.CountGifts(request)).Try().Do();
        }

        /// <summary>
        /// Sends coin gifts to the given social ids and returns the server's response. Local user
        /// info is not updated.
        /// </summary>
        public async Task<SocialIdsResponse> SendFreeCoinsGift(List<string> socialIds)
        {
            var request = new GiftSendRequest
            {
                Type = FreeCoins,
                ReceiverSocialIds = socialIds,
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            var response = await _giftApiService.SendCoinsGift(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Withdraws earlier gift requests for the given social ids. Nothing is tracked and no user
        /// data changes.
        /// </summary>
        public async Task CancelAskForGifts(List<string> socialIds)
        {
            var request = new GiftAskRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                AskingSocialIds = socialIds
            };
            await _giftApiService.CancelAskForGifts(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Cancels coin gifts by id, building the same TypedGifts shape that
        /// CollectFreeCoinsGiftById uses.
        /// </summary>
        public async Task CancelFreeCoinsGiftById(List<long> giftIds)
        {
            var request = new CollectGiftsRequest()
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Gifts = new List<TypedGifts>
                {
                    new TypedGifts
                    {
                        Ids = giftIds.Select(id => id.ToString()).ToList(),
                        Type = FreeCoins
                    }
                }
            };
            await _giftApiService.CancelGiftsById(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Convenience overload that wraps one id in a list and delegates to the list version.
        /// </summary>
        public Task CancelFreeCoinsGiftById(long giftId)
        {
            return CancelFreeCoinsGiftById(new List<long> {giftId});
        }

        /// <summary>
        /// Single-id overload that delegates to the list version of CancelAskForGifts.
        /// </summary>
        public Task CancelAskForGifts(string socialId)
        {
            return CancelAskForGifts(new List<string> {socialId});
        }

        /// <summary>
        /// Asks the given social ids for gifts and records Succeed only after the server call
        /// completes.
        /// </summary>
        public async Task AskForGifts(List<string> askingSocialIds)
        {
            var request = new GiftAskRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                AskingSocialIds = askingSocialIds
            };
            try
            {
                await _giftApiService.AskForGifts(request).ConfigureAwait(false);
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.AskForGifts,
                    AnalyticsAliases.Gifts.Succeed);
            }
            catch
            {
                // Failure is tracked and then rethrown, so the caller still sees the error.
                _analytics.TrackEvent(AnalyticsAliases.Gifts.Category, AnalyticsAliases.Gifts.AskForGifts,
                    AnalyticsAliases.Gifts.Failed);
                throw;
            }
        }
    }
}
