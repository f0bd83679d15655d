/*
 * Wraps the bonus API for the lobby. Each method builds a request carrying the current session
 * token, often with a formatted time zone, and calls BonusApiService. For most collect and play
 * calls it then passes the returned user to UpdateUserInfoSafe, so the local user state reflects
 * the reward. The constructor registers the service as a user update listener and Dispose removes
 * it. AfterUserChanged copies the next level's daily bonus bet, and NeedRefreshDailyBonusState
 * compares that bet with the one remembered when wheel info was last requested. Hourly bonus
 * responses with time left send a progressive bonus analytics event.
 */
#region usings
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
#endregion

namespace Solrivex.Features.HourlyBonus.Services
{
    /// <summary>
    /// Instances must be disposed to leave the user update watcher they join in the constructor.
    /// </summary>
    public class LobbyBonusService : IBonusService, IDisposable, IUserSafeUpdateListener
    {
        #region dependencies

        private readonly BonusApiService _bonusApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analytics;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISettingsSection _settingsSection;
        private readonly IUserUpdateWatcher _userUpdateWatcher;
        #endregion

        #region SocialBonus
        /// <summary>
        /// Names a settings section whose keys are user ids. A key for the current user makes the
        /// social bonus not collectable (see IsSocialBonusCanBeCollected).
        /// </summary>
        public const string FbAwardSettings = "fba";

        #endregion

        #region Local Push settings

        /// <summary>
        /// Default title used when the client properties have no localPush.title entry. The other
        /// Push constants play the same default role for their own keys.
        /// </summary>
        private const string PushTitle = "Solrivex Slots";

        private const string PushMessage = "Solrivex's hourly bonus is waiting for you! Login NOW to collect!";

        private const string PushType = "ProgressiveBonusPush";

        private const string PushSound = "Default";
        #endregion

        /// <summary>
        /// Starts as an empty delegate, so MegaBonusWon() can be invoked without a null check even
        /// when nothing is subscribed.
        /// </summary>
        public event Action MegaBonusWon = () => { };

        /// <summary>
        /// The bet captured by RememberDailyBonusBet, which GetMegaBonusWheelInfo calls on every
        /// wheel info request.
        /// </summary>
        private double _dailyBonusBetForLastState;

        /// <summary>
        /// The latest daily bonus bet taken from the next level config in AfterUserChanged; it
        /// stays 0 until such a config arrives.
        /// </summary>
        private double _currentDailyBonusBet;
        /// <summary>
        /// True when the two bets differ by more than double.Epsilon, which in practice means any
        /// change. For example, a remembered 100 and a current 150 give true until the wheel info
        /// is requested again.
        /// </summary>
        public bool NeedRefreshDailyBonusState => Math.Abs(_currentDailyBonusBet - _dailyBonusBetForLastState) > double.Epsilon;

        /// <summary>
        /// Reports that the current user was invited by userId and returns the API task unchanged,
        /// so any failure reaches the caller.
        /// </summary>
        public Task InvitedUser(long userId)
        {
            return _bonusApiService.InvitedUser(new InvitedUserRequest
            {
                Session = _sessionHolder.SessionToken,
                InvitedBy = userId
            });
        }

        public LobbyBonusService(
            BonusApiService bonusApiService,
            ISessionHolder sessionHolder,
            IUserInfoHolder userInfoHolder,
            IClientProperties clientProperties,
            IAnalyticsService analytics,
            IAuthorizationHolder authorizationHolder,
            ISettingsManager settingsManager,
            IUserUpdateWatcher userUpdateWatcher
        )
        {
            _bonusApiService = bonusApiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
            _analytics = analytics;
            _authorizationHolder = authorizationHolder;
            _userUpdateWatcher = userUpdateWatcher;
            // The section is resolved once here and reused by every social bonus check.
            _settingsSection = settingsManager.GetMainSection(FbAwardSettings);

            // From this point the watcher may call AfterUserChanged on this object.
            _userUpdateWatcher.RegisterListener(this);
        }

        /// <summary>
        /// Each local push property reads the client properties on every access and falls back to
        /// the constants above; push stays enabled unless a property turns it off.
        /// </summary>
        private bool LocalPushEnabled => _clientProperties.Get("localPush.enabled", true);

        private string LocalPushTitle => _clientProperties.Get("localPush.title", PushTitle);

        private string LocalPushMessage => _clientProperties.Get("localPush.message", PushMessage);

        private string LocalPushType => _clientProperties.Get("localPush.type", PushType);

        private string LocalPushSound => _clientProperties.Get("localPush.sound", PushSound);

        /// <summary>
        /// Does nothing for a null response, a null UserHourlyBonus or a TimeLeft of zero or less.
        /// </summary>
        private void ScheduleLocalPush(HourlyBonusInfoDTO resp)
        {
            if (resp != null && resp.UserHourlyBonus != null && resp.UserHourlyBonus.TimeLeft > 0)
            {
                // The event carries the configured message and TimeLeft / 1000L, so a TimeLeft of
                // 7200000 is passed as 7200.
                if (LocalPushEnabled)
                    _analytics.TrackEvent(
                        new ProgressiveBonusEvent(LocalPushMessage, resp.UserHourlyBonus.TimeLeft / 1000L));
            }
        }

        /// <summary>
        /// Requests the "V3" wheel info, remembering the current bet before the request is sent.
        /// </summary>
        public Task<Maybe<DailyBonusWheelInfoDTO>> GetMegaBonusWheelInfo()
        {
            var request = new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                Type = "V3"
            };
            // Because the bet is remembered before the request, NeedRefreshDailyBonusState reads
            // false afterwards even if the request then fails.
            RememberDailyBonusBet();
            request.TimeZoneId = TimeUtils.GetFormattedTimeZone();

            // FuncEx wraps the call and returns the result as a Maybe;
            // SegmentableConfigNotFoundException is given its own Try step.
            return FuncEx
                .Make(() => _bonusApiService.GetDailyBonusWheelInfo(request))
                .Try()
                .Try<DailyBonusWheelInfoDTO, SegmentableConfigNotFoundException>()
                .Do();
        }

        /// <summary>
        /// Turns the piggy bank multiply mode on or off on the server and returns the piggy bank
        /// info from the response.
        /// </summary>
        public Task<PiggyBankInfoDTO> SetPiggyBankMultipleMode(bool enable) =>
            _bonusApiService.PiggyBankMultiplyMode(
                new MultiplyModeRequest
                {
                    Session = _sessionHolder.SessionToken,
                    Enable = enable
                }
            );

        /// <summary>
        /// Public, so a caller can mark the current bet as already seen without fetching the wheel.
        /// </summary>
        public void RememberDailyBonusBet()
        {
            _dailyBonusBetForLastState = _currentDailyBonusBet;
        }

        public Task<PiggyBankDisplayModeDTO> GetPiggyBankDisplayMode() =>
            _bonusApiService.GetPiggyBankDisplayMode(
                new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                }
            );

        /// <summary>
        /// Uses the same FuncEx wrapping as the wheel info, but sends no Type and leaves the
        /// remembered bet unchanged.
        /// </summary>
        public Task<Maybe<DailyBonusInfoDTO>> GetDailyBonusInfoDTO()
        {
            var request = new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            return FuncEx.Make(() => _bonusApiService.GetDailyBonusInfo(request)).Try().Try<DailyBonusInfoDTO, SegmentableConfigNotFoundException>().Do();
        }

        /// <summary>
        /// Unlike most other collect calls here, this one does not update local user info; the DTO
        /// is returned as received.
        /// </summary>
        public async Task<SocialBonusInfoDTO> CollectSocialBonus()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };
            return await _bonusApiService.CollectSocialBonus(request).ConfigureAwait(false);
        }

        public async Task<SocialBonusInfoDTO> GetSocialBonusInfo()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };
            return await _bonusApiService.GetSocialBonusInfo(request);
        }

        /// <summary>
        /// Collectable only when the app is not stand-alone, the user has a social id, and the fba
        /// section holds no key for the user's id. The &amp;&amp; short-circuit means User is known
        /// to be non-null before UserId is read.
        /// </summary>
        public bool IsSocialBonusCanBeCollected()
        {
            return !_authorizationHolder.IsStandAlone &&
                   _userInfoHolder.User?.SocialId != null &&
                   !_settingsSection.KeyExists(_userInfoHolder.User.UserId);
        }

        /// <summary>
        /// This overload also sends StartRound. Otherwise it matches the parameterless overload:
        /// play the wheel, update user info, then raise MegaBonusWon.
        /// </summary>
        public async Task<DailyBonusWheelResultDTO> PlayMegaBonusGame(int startRound)
        {
            var request = new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                StartRound = startRound
            };
            var result = await _bonusApiService.PlayDailyBonusWheel(request).ConfigureAwait(false);
            // User info is updated before MegaBonusWon fires, so subscribers see the updated user
            // state.
            await _userInfoHolder.UpdateUserInfoSafe(result.User, null, null, null, null, null).ConfigureAwait(false);
            MegaBonusWon();
            return result;
        }

        /// <summary>
        /// Same flow as the overload above, with StartRound left unset in the request.
        /// </summary>
        public async Task<DailyBonusWheelResultDTO> PlayMegaBonusGame()
        {
            var request = new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            var result = await _bonusApiService.PlayDailyBonusWheel(request).ConfigureAwait(false);
            await _userInfoHolder.UpdateUserInfoSafe(result.User, null, null, null, null, null).ConfigureAwait(false);
            MegaBonusWon();
            return result;
        }

        /// <summary>
        /// Plays the daily bonus game and updates user info, but raises no event, unlike the wheel
        /// plays.
        /// </summary>
        public async Task<DailyBonusGameResultDTO> PlayDailyBonusGame()
        {
            var request = new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            var result = await _bonusApiService.PlayDailyBonusGame(request).ConfigureAwait(false);
            await _userInfoHolder.UpdateUserInfoSafe(result.User, null, null, null, null, null).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// ToList enumerates the ids once and copies them into the request's InvitedFriends list.
        /// </summary>
        public async Task<InvitationBonusInfoDTO> CollectInvitationBonus(System.Collections.Generic.IEnumerable<string> ivitationIds)
        {
            var request = new InvitationBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                InvitedFriends = ivitationIds.ToList()
            };

            var result = await _bonusApiService.CollectInvitationBonus(request).ConfigureAwait(false);
            // This is the only call here that passes the response's level configs along with the
            // user, instead of nulls.
            await _userInfoHolder.UpdateUserInfoSafe(result.User, result.NewLevelConfig, result.NewNextLevelConfig, null, null, null).ConfigureAwait(false);
            return result;
        }

        public async Task<InvitationInfoDTO> GetInvitationInfo()
        {
            var request = new BaseInvitationBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            return await _bonusApiService.GetInvitationInfo(request).ConfigureAwait(false);
        }

        /// <summary>
        /// The reset request goes through the same FuncEx Try wrapping as the info queries.
        /// </summary>
        public Task ResetDailyBonusDate()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };
            return FuncEx.Make(() => _bonusApiService.ResetDailyBonusDate(request)).Try().Do();
        }

        /// <summary>
        /// Tells the server that the current user followed a sharing link held by userId.
        /// </summary>
        public Task ClickOnSharingBonusLink(long userId)
        {
            return _bonusApiService.ClickOnSharingBonusLink(new SharingBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                LinkHolderUserId = userId
            });
        }

        public Task<SharingBonusConfigResponse> GetSharingBonusConfig() =>
            _bonusApiService.GetSharingBonusConfig(new BaseRequest { Session = _sessionHolder.SessionToken });

        public async Task<SharingBonusResponse> CollectSharingBonus()
        {
            var collectSharingBonus = await _bonusApiService.CollectSharingBonus(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            });

            // Any link in the chain may be null. User info is updated only when a user is present,
            // and the response is returned either way.
            if (collectSharingBonus?.Bonus?.UpdatedUser?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(collectSharingBonus.Bonus.UpdatedUser.User, null, null, null, null, null);
            }
            return collectSharingBonus;
        }

        /// <summary>
        /// Follows the same update rule as the other friend-joined collect call, but against the
        /// mobile endpoint.
        /// </summary>
        public async Task<CollectFriendJoinedGameRewardDTO> CollectMobileFriendJoinedGameReward()
        {
            var reward = await _bonusApiService.CollectMobileFriendJoinedGameReward(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            if (reward?.User?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(reward.User.User, null, null, null, null, null)
                                     .ConfigureAwait(false);
            }
            return reward;
        }

        public Task<FriendJoinedGameRewardInfoResponse> GetMobileFriendJoinedGameReward()
            => _bonusApiService.GetMobileFriendJoinedGameReward(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            });

        /// <summary>
        /// Non-mobile counterpart of CollectMobileFriendJoinedGameReward: user info is updated only
        /// when the nested user exists.
        /// </summary>
        public async Task<CollectFriendJoinedGameRewardDTO> CollectJoiningFriendsReward()
        {
            var reward = await _bonusApiService.CollectFriendJoinedGameReward(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            if (reward?.User?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(reward.User.User, null, null, null, null, null)
                                     .ConfigureAwait(false);
            }
            return reward;
        }

        public Task<FriendJoinedGameRewardInfoResponse> GetJoiningFriendsRewardInfo()
            => _bonusApiService.GetFriendJoinedGameRewardInfo(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            });

        /// <summary>
        /// Sends the booster type as its description string. The returned state is paired with
        /// DateTime.UtcNow taken when the response arrives.
        /// </summary>
        public async Task<XpBoosterInfo> UseExperienceBooster(XpBoosterType type)
        {
            var request = new UseXPBoosterRequest
            {
                Session = _sessionHolder.SessionToken,
                Type = type.GetDescription()
            };
            var res = await _bonusApiService.UseExperienceBooster(request).ConfigureAwait(false);
            return new XpBoosterInfo
            {
                Config = res.Config,
                State = new TimedValue<ExperienceBoosterStateDTO>(DateTime.UtcNow, res.State)
            };
        }

        public async Task<HourlyBonusInfoDTO> GetHourlyBonusInfoDTO()
        {
            var hourlyBonusInfo = await _bonusApiService.GetHourlyBonusInfo(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            // Every hourly info fetch may send the progressive bonus event again.
            ScheduleLocalPush(hourlyBonusInfo);
            return hourlyBonusInfo;
        }

        /// <summary>
        /// Requests the ad reward with Type "HOURLY_BONUS_FEATURE". A null response skips the user
        /// update and is returned as null.
        /// </summary>
        public async Task<UpdatedUserDTO> GetAdvertisementReward()
        {
            var advertisementReward = await _bonusApiService.GetAdvertisementReward(new BaseBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Type = "HOURLY_BONUS_FEATURE"
            }).ConfigureAwait(false);

            if (advertisementReward != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(advertisementReward.User, null, null, null, null, null).ConfigureAwait(false);
            }
            return advertisementReward;
        }

        /// <summary>
        /// collectReward is sent as CollectAdReward. User info is updated only for a non-null
        /// response, while ScheduleLocalPush handles a null response itself.
        /// </summary>
        public async Task<HourlyBonusInfoDTO> CollectHourlyBonus(bool collectReward)
        {
            var hourlyBonus = await _bonusApiService.CollectHourlyBonus(new AdsRewardAwareRequest
            {
                Session = _sessionHolder.SessionToken,
                CollectAdReward = collectReward
            }).ConfigureAwait(false);

            if (hourlyBonus != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(hourlyBonus.User, null, null, null, null, null).ConfigureAwait(false);
            }

            ScheduleLocalPush(hourlyBonus);
            return hourlyBonus;
        }

        /// <summary>
        /// Reports that an ad was watched for the bonus wheel and returns the new wheel info
        /// without touching user info.
        /// </summary>
        public async Task<DailyBonusWheelInfoDTO> AdsWatchedBonusWheel()
        {
            var request = new BaseTimeZoneAwareRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            return await _bonusApiService.AdsWatchedBonusWheel(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds its XpBoosterInfo the same way as UseExperienceBooster, stamping the state with
        /// the current UTC time.
        /// </summary>
        public async Task<XpBoosterInfo> GetExperienceBoosterInfo()
        {
            var request = new BaseTimeZoneAwareRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            var res = await _bonusApiService.GetExperienceBoosterInfo(request).ConfigureAwait(false);
            return new XpBoosterInfo
            {
                Config = res.Config,
                State = new TimedValue<ExperienceBoosterStateDTO>(DateTime.UtcNow, res.State)
            };
        }

        public Task<PiggyBankInfoDTO> GetPiggyBankState() => 
            _bonusApiService.GetPiggyBankState(new BaseRequest { Session = _sessionHolder.SessionToken });

        /// <summary>
        /// Called through the user update listener. The bet is copied only when a next level config
        /// is present, and the method always returns a completed false.
        /// </summary>
        public Task<bool> AfterUserChanged()
        {
            if (_userInfoHolder.NextLevelConfig?.DailyBonusBet != null)
            {
                _currentDailyBonusBet = _userInfoHolder.NextLevelConfig.DailyBonusBet;
            }
            return Task.FromResult(false);
        }

        public void Dispose()
        {
            // Undoes the registration made in the constructor.
            _userUpdateWatcher.UnregisterListener(this);
        }
    }
}
