/*
 * Wraps the bonus API for the lobby. Each method builds a request from the current session token,
 * and the daily, play and invitation calls also add the formatted time zone. It then calls the
 * matching API method and, for collect and play calls, passes the returned user to the user info
 * holder. The progressive and daily bonus calls return Maybe results, so callers must check for a
 * value. A successful progressive response also schedules a local push for when the next bonus is
 * ready, with text and switches read from client properties. All other calls return the API result
 * or task directly.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Notifications;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
    public class LobbyBonusService : IBonusService
    {
        /// <summary>
        /// Fallback values used when the matching localPush.* client property is absent.
        /// </summary>
        private const string PushTitle = "Solrivex Slots";
        private const string PushMessage = "Solrivex's hourly bonus is waiting for you! Login NOW to collect!";
        private const string PushType = "ProgressiveBonusPush";
        private const string PushSound = "Default";

        private readonly BonusApiService _bonusApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly INotificationsService _notificationService;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analytics;

        public LobbyBonusService(BonusApiService bonusApiService,
            ISessionHolder sessionHolder,
            IUserInfoHolder userInfoHolder,
            INotificationsService notificationService,
            IClientProperties clientProperties,
            IAnalyticsService analytics)
        {
            _bonusApiService = bonusApiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _notificationService = notificationService;
            _clientProperties = clientProperties;
            _analytics = analytics;
        }

        #region Private properties

        /// <summary>
        /// These properties are read on every access, so a changed client property takes effect the
        /// next time a push is scheduled; pushes are enabled unless the property says otherwise.
        /// </summary>
        private bool LocalPushEnabled { get { return _clientProperties.Get("localPush.enabled", true); } }
        private string LocalPushTitle { get { return _clientProperties.Get("localPush.title", PushTitle); } }
        private string LocalPushMessage { get { return _clientProperties.Get("localPush.message", PushMessage); } }
        private string LocalPushType { get { return _clientProperties.Get("localPush.type", PushType); } }
        private string LocalPushSound { get { return _clientProperties.Get("localPush.sound", PushSound); } }

        #endregion

        public async Task<Maybe<ProgressiveBonusInfo>> GetProgressiveBonusInfo()
        {
            // The token is read from the session holder at call time, so each request carries
            // whatever session is current then.
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };

            // The API call is wrapped with MaybeEx.Try and awaited, so the result is a Maybe that
            // may hold no info.
            var resp = await FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _bonusApiService.GetProgressiveBonusInfo(request)))).ConfigureAwait(false);

            // Scheduling runs through the Maybe's Do, which hands ScheduleLocalPush the bonus
            // info.
            resp.Do(ScheduleLocalPush);

            return resp;
        }

        private void ScheduleLocalPush(ProgressiveBonusInfo resp)
        {
            // TimeLeft is in milliseconds; zero or less means the bonus can already be collected,
            // so there is nothing to remind about.
            if (resp.UserProgressiveBonus.TimeLeft <= 0)
            {
                return;
            }

            if (LocalPushEnabled)
            {
                // For example, a TimeLeft of 3,600,000 schedules the push one hour ahead.
                _notificationService.SendLocalPush(LocalPushTitle, LocalPushMessage, LocalPushType, LocalPushSound,
                    TimeSpan.FromMilliseconds(resp.UserProgressiveBonus.TimeLeft));
                // The event is tracked only when a push was actually scheduled, with the delay
                // given in seconds, e.g. 3,600,000 / 1000 = 3600.
                _analytics.TrackEvent(new ProgressiveBonusEvent(LocalPushMessage, resp.UserProgressiveBonus.TimeLeft / 1000));
            }
        }

        public async Task<Maybe<ProgressiveBonusInfo>> CollectProgressiveBonus()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };

            var resp = await FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _bonusApiService.CollectProgressiveBonus(request)))).ConfigureAwait(false);

            // The user info update is awaited before the push is scheduled, and it runs only when
            // the collect call returned a value.
            if (resp.HasValue)
            {
                await _userInfoHolder.UpdateUserInfoSafe(resp.Value.User).ConfigureAwait(false);
            }

            resp.Do(ScheduleLocalPush);

            return resp;
        }

        public Task<Maybe<DailyBonusInfo>> GetDailyBonusInfo()
        {
            var request = new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeZoneFormatter.GetFormattedTimeZone()
            };

            // The API call is wrapped twice, with MaybeEx.Try and then FuncEx.Try keyed on
            // SegmentableConfigNotFoundException; nothing is awaited here, so the caller awaits
            // the returned task.
            var resp = FuncEx.Try<DailyBonusInfo, SegmentableConfigNotFoundException>(MaybeEx.Try(() => _bonusApiService.GetDailyBonusInfo(request)));

            return FuncEx.Do(resp);
        }

        public async Task<SocialBonusInfo> CollectSocialBonus()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };
            // No Maybe wrapping here: exceptions from the API reach the caller and no user update
            // happens.
            var resp = await _bonusApiService.CollectSocialBonus(request).ConfigureAwait(false);

            // The response's User is used without a null check.
            await _userInfoHolder.UpdateUserInfoSafe(resp.User).ConfigureAwait(false);

            return resp;
        }

        public async Task<DailyBonusGameResult> PlayDailyBonusGame()
        {
            var request = new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeZoneFormatter.GetFormattedTimeZone()
            };

            var resp = await _bonusApiService.PlayDailyBonusGame(request).ConfigureAwait(false);

            await _userInfoHolder.UpdateUserInfoSafe(resp.User).ConfigureAwait(false);

            return resp;
        }

        public async Task<InvitationBonusInfo> CollectInvitationBonus(System.Collections.Generic.IEnumerable<string> ivitationIds)
        {
            var request = new InvitationBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeZoneFormatter.GetFormattedTimeZone(),
                InvitedFriends = ivitationIds.ToList()
            };
            var resp = await _bonusApiService.CollectInvitationBonus(request).ConfigureAwait(false);

            // Unlike the other collect calls, this one also passes the new level and next-level
            // configs.
            await _userInfoHolder.UpdateUserInfoSafe(resp.User, resp.NewLevelConfig, resp.NewNextLevelConfig).ConfigureAwait(false);

            return resp;
        }

        public async Task<InvitationInfoResponse> GetInvitationInfo()
        {
            var request = new BaseInvitationBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeZoneFormatter.GetFormattedTimeZone(),
            };

            var resp = await _bonusApiService.GetInvitationInfo(request).ConfigureAwait(false);

            return resp;
        }

        public Task ResetDailyBonusDate()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };

            // The reset result is discarded; callers get only a Task to await for completion.
            var resp = MaybeEx.Try(FuncEx.Make(() => _bonusApiService.ResetDailyBonusDate(request)));

            return FuncEx.Do(resp);
        }

        public Task ClickOnSharingBonusLink(long userId)
        {
            // The user id is sent as the owner of the shared link that was clicked.
            return _bonusApiService.ClickOnSharingBonusLink(new SharingBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                LinkHolderUserId = userId
            });
        }

        public Task<SharingBonusConfigResponse> GetSharingBonusConfig()
        {
            return _bonusApiService.GetSharingBonusConfig(new BaseRequest { Session = _sessionHolder.SessionToken });
        }

        public async Task<SharingBonusResponse> CollectSharingBonus()
        {
            // These awaits omit ConfigureAwait(false), so their continuations resume on the
            // captured context.
            var resp = await _bonusApiService.CollectSharingBonus(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            });
            // Each level of the response is null-checked; if any is missing, the user update is
            // skipped and the response, possibly null, is still returned.
            if (resp?.Bonus?.UpdatedUser != null && resp.Bonus.UpdatedUser.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(resp.Bonus.UpdatedUser.User);
            }
            return resp;
        }

        public async Task<CollectFriendJoinedGameRewardResponse> CollectJoiningFriendsReward()
        {
            var resp = await _bonusApiService.CollectFriendJoinedGameReward(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            });
            // Same pattern: the user is refreshed only when the nested user is present.
            if (resp?.User?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(resp.User.User);
            }
            return resp;
        }

        public Task<FriendJoinedGameRewardInfoResponse> GetJoiningFriendsRewardInfo()
        {
            // Returns the API task directly, without touching user info.
            return _bonusApiService.GetFriendJoinedGameRewardInfo(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            });
        }
    }
}
