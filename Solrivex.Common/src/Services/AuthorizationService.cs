/*
 * Builds authorization requests from device, locale, launch-option and install-attribution data,
 * sends them to the authorization API, and turns the responses into a DeviceAuthorizationResult
 * that is stored in the authorization holder. The public entry points build a request, then run it
 * through either an override delegate or SlotAuthorizationFunc/LightWeightAuthorizationFunc. Each
 * of these ends in Wrap, which lets one call reach the server while concurrent callers wait and
 * then reuse the stored result. RetryWithSocialErrorHandler sits between Wrap and the API and
 * retries after a Facebook relogin when a social token fails. After a slot or by-key
 * authorization, the launch-option store is cleared only if its values did not change during the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Facebook.Common;
using MetroLog;
using Solrivex.Common.Attribution;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.CampaignSegmentation;

namespace Solrivex.Common.Services
{
    public class AuthorizationService : IAuthorizationService
    {
        /// <summary>
        /// Sent as the only entry of AdditionalData in slot authorize requests.
        /// </summary>
        private const string LobbyConfig = "gameLobbyConfig";

        /// <summary>
        /// Static, so the count of callers inside Wrap is shared by every instance, while each
        /// instance has its own semaphore.
        /// </summary>
        private static int threadsCounter = 0;

        private readonly IApplicationInfo _applicationInfo;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAttributionService _attributionService;
        private readonly IAttributionSettings _attributionSettings;
        private readonly IClientProperties _clientProperties;
        private readonly ICoordinateSystemInfoProvider _resInfo;
        private readonly DeepLinkProcessor _deepLinkProcessor;
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private readonly AuthorizationApiService _authorizationApi;
        private readonly Lazy<IFacebookApi> _facebookApi;
        private readonly Lazy<IAttributionTrackingDataProvider> _attributionTrackingDataProvider;
        private readonly IAppsFlyerService _appsFlyer;
        private readonly ILaunchOptionsStore _launchOptionStore;
        private readonly ISessionHolder _sessionHolder;
        private readonly ILocaleHolder _localeHolder;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(AuthorizationService));
        /// <summary>
        /// Initial count 1: only one caller at a time can hold it in Wrap; exposed through
        /// AuthSemaphore.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
        private readonly ICampaignSegmentationClientEvents _campaignSegmentationClientEvents;
        /// <summary>
        /// Optional replacement for the default authorization delegate; read and written only under
        /// _syncLock.
        /// </summary>
        private Func<AuthorizeRequest, Task<DeviceAuthorizationResult>> _authorizationFunc;
        private readonly object _syncLock = new object();

        public AuthorizationService(AuthorizationApiService authorizationApi,
                                    Lazy<IFacebookApi> facebookApi,
                                    Lazy<IAttributionTrackingDataProvider> attributionTrackingDataProvider,
                                    IApplicationInfo applicationInfo,
                                    IDeviceInfoProvider deviceInfoProvider,
                                    IAppsFlyerService appsFlyer,
                                    ILaunchOptionsStore launchOptionStore,
                                    ISessionHolder sessionHolder,
                                    IClientProperties clientProperties,
                                    ILocaleHolder localeHolder,
                                    IAuthorizationHolder authorizationHolder,
                                    IAttributionSettings attributionSettings,
                                    IAttributionService attributionService,
                                    ICoordinateSystemInfoProvider resInfo,
                                    ICampaignSegmentationClientEvents campaignSegmentationClientEvents,
                                    DeepLinkProcessor deepLinkProcessor)
        {
            _authorizationHolder = authorizationHolder;
            _attributionSettings = attributionSettings;
            _attributionService = attributionService;
            _resInfo = resInfo;
            _campaignSegmentationClientEvents = campaignSegmentationClientEvents;
            _deepLinkProcessor = deepLinkProcessor;
            _facebookApi = facebookApi;
            _attributionTrackingDataProvider = attributionTrackingDataProvider;
            _authorizationApi = authorizationApi;
            _applicationInfo = applicationInfo;
            _deviceInfoProvider = deviceInfoProvider;
            _appsFlyer = appsFlyer;
            _launchOptionStore = launchOptionStore;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _localeHolder = localeHolder;
        }

        /// <summary>
        /// Installs a delegate used in place of SlotAuthorizationFunc by AuthorizeDevice and
        /// AuthorizeByKeyFull. Disposing the returned object sets the field to null, which also
        /// clears any override installed after this one.
        /// </summary>
        public IDisposable OverrideAuthorizationFunction(Func<AuthorizeRequest, Task<DeviceAuthorizationResult>> authorizationFunc)
        {
            lock (_syncLock)
            {
                _authorizationFunc = authorizationFunc;
            }
            IDisposable res = new DisposeAction(() =>
            {
                lock (_syncLock)
                {
                    _authorizationFunc = null;
                }
            });
            return res;
        }

        /// <summary>
        /// Read under the same lock as the writes, so a caller sees the latest installed or cleared
        /// delegate.
        /// </summary>
        private Func<AuthorizeRequest, Task<DeviceAuthorizationResult>> GetOverridenAuthorizeFunc()
        {
            lock (_syncLock)
            {
                return _authorizationFunc;
            }
        }

        /// <summary>
        /// Launch options are read before any await, so the values sent can be compared later in
        /// CleanLaunchStoreIfNotChanged to detect changes made during the call.
        /// </summary>
        public async Task<DeviceAuthorizationResult> AuthorizeDevice(SocialAuthorizationInfo socialInfo, string selectedUser)
        {
            _launchOptionStore.TryLoad(out var affiliateId, out var campaignId, out var trackerId, out var adId, out var adSetId);

            var installationParams = await GetInstallationParams().ConfigureAwait(false);
            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            deviceInfo.Locale = _localeHolder.GetCurrentLocale();
            var request = new SlotAuthorizeRequest
            {
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Resolution = _resInfo.CoordinateSystemHeight.ToString(),
                AdditionalData = new List<string> { LobbyConfig },
                DeviceInfo = deviceInfo,
                SelectedUser = selectedUser,
                SocialInfo = socialInfo,
                InstallationParams = installationParams,
                AuxAttributionInfo = new AuxAttributionInfo()
                {
                    AdProviderUniqueDeviceId = _appsFlyer.AppsFlyerUid,
                    AffiliateId = affiliateId,
                    CampaignId = campaignId,
                    TrackerId = trackerId,
                    Ad_id = adId,
                    Adset_id = adSetId,
                }
            };

            // Delegate equality compares the method and the target instance. The attribution list
            // is therefore attached only on the default path, or when the override is this
            // instance's own SlotAuthorizationFunc.
            var authFunc = GetOverridenAuthorizeFunc() ?? SlotAuthorizationFunc;
            if (authFunc == SlotAuthorizationFunc)
                request.AdvAttributionInfoList = GetAttributionData();
            return await authFunc(request).ConfigureAwait(false);
        }

        private List<AdvertisementProviderTrackableDataInfo> GetAttributionData()
        {
            // An empty tracking list becomes null, so the request carries no list rather than an
            // empty one.
            var attributionList = _attributionTrackingDataProvider.Value.GetTrackingData();
            if (attributionList.Count == 0)
            {
                attributionList = null;
            }
            return attributionList;
        }

        /// <summary>
        /// Expects a SlotAuthorizeRequest: both the API call and the launch-store check read its
        /// slot-specific fields.
        /// </summary>
        public async Task<DeviceAuthorizationResult> SlotAuthorizationFunc(AuthorizeRequest request)
        {
            // The deep-link token is copied only when both the device info and the token exist, so
            // a null token never overwrites a value already present.
            if (request.DeviceInfo != null && _deepLinkProcessor.EnterUrlParameters?.SpiralToken != null)
            {
                request.DeviceInfo.SpiralToken = _deepLinkProcessor.EnterUrlParameters?.SpiralToken;
            }
            var result = await Wrap(() => RetryWithSocialErrorHandler(_authorizationApi.SlotAuthorize, request as SlotAuthorizeRequest)).ConfigureAwait(false);

            var installInfo = ((SlotAuthorizeRequest)request).AuxAttributionInfo;
            // Reached only when Wrap returns normally, so a failed call leaves the launch options
            // in the store for the next attempt.
            CleanLaunchStoreIfNotChanged(installInfo.AffiliateId, installInfo.CampaignId, installInfo.TrackerId, installInfo.Ad_id, installInfo.Adset_id);
            return result;
        }

        /// <summary>
        /// Strips device info down to the allowed JSON fields before sending, then goes through the
        /// same social retry and Wrap path as the slot flow.
        /// </summary>
        public async Task<DeviceAuthorizationResult> LightWeightAuthorizationFunc(AuthorizeRequest request)
        {
            try
            {
                ResetUnneccessaryFields(request.DeviceInfo);
                Log.Info($"LightWeightAuthorizationFunc: spiral_token present = {_deepLinkProcessor.EnterUrlParameters?.SpiralToken != null}");
                if (request.DeviceInfo != null && _deepLinkProcessor.EnterUrlParameters?.SpiralToken != null)
                {
                    request.DeviceInfo.SpiralToken = _deepLinkProcessor.EnterUrlParameters?.SpiralToken;
                }
                return await Wrap(() => RetryWithSocialErrorHandler(_authorizationApi.LightWeightAuthorize, request)).ConfigureAwait(false);
            }
            catch (AuthorizationKeyNotFoundException)
            {
                request.Key = null;
                return await LightWeightAuthorizationFunc(request).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Every exception is turned into a returned string: "No internet" for NoInternetException,
        /// otherwise the exception text, which is also logged. Callers get the server's string on
        /// success.
        /// </summary>
        public async Task<string> TrackAdvertiser(string advertiserId)
        {
            try
            {
                var request = new TrackAdvertiserRequest
                {
                    AdvertiserId = advertiserId,
                    Session = _sessionHolder.SessionToken,
                };

                return await _authorizationApi.TrackAdvertiser(request).ConfigureAwait(false);
            }
            catch (NoInternetException ex)
            {
                return "No internet";
            }
            catch (Exception e)
            {
                Log.Error("Error on $TrackAdvertiser", e);
                return e.ToString();
            }
        }

        /// <summary>
        /// Returns an empty string on success and "No internet" for NoInternetException. Only
        /// ServerException, ParseException and SegmentableConfigNotFoundException are logged and
        /// returned as text; any other exception propagates to the caller.
        /// </summary>
        public async Task<string> DeleteUser()
        {
            try
            {
                await _authorizationApi.DeleteUser(new BaseRequest()
                {
                    Session = _sessionHolder.SessionToken,
                }).ConfigureAwait(false);
                return string.Empty;
            }
            catch (NoInternetException ex)
            {
                return "No internet";
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on deleting user", e);
                return e.ToString();
            }
        }

        /// <summary>
        /// These are the JSON property names that are kept; every other tagged field on the device
        /// info is nulled.
        /// </summary>
        private void ResetUnneccessaryFields(DeviceAuthorizationInfo deviceInfo)
        {
            var jsonPropertyName = new[]
            {
                "platform",
                "vendorId" ,
                "macAddress",
                "advertiserId",
                "androidId",
                "imei",
                "browser",
                "uniqueDeviceId",
                "serialNumber",
                "appVersion"
            };

            // GetRuntimeFields includes non-public fields. Fields without a JsonPropertyAttribute
            // are left untouched, and a field tagged with any name outside the list is set to
            // null.
            foreach (FieldInfo field in deviceInfo.GetType().GetRuntimeFields())
            {
                var attributes = field.GetCustomAttribute(typeof(JsonPropertyAttribute), false) as JsonPropertyAttribute;
                if (attributes != null && !jsonPropertyName.Contains(attributes.PropertyName))
                {
                    field.SetValue(deviceInfo, null);
                }
            }
        }

        /// <summary>
        /// Compares the stored launch options with the values that were sent and clears the store
        /// only when all five match. Values written while the request was in flight therefore
        /// survive for the next authorization.
        /// </summary>
        private void CleanLaunchStoreIfNotChanged(string affiliateId, string campaignId, string trackerId, string adId, string adSetId)
        {
            _launchOptionStore.TryLoad(out var affId, out var cmpId, out var tId, out var aId, out var adsetId);
            if (affId == affiliateId && cmpId == campaignId && tId == trackerId && adId == aId && adSetId == adsetId)
            {
                _launchOptionStore.Clean();
            }
        }

        /// <summary>
        /// On a SocialAuthenticationException with social info present, relogs into Facebook and,
        /// if a session token comes back, retries once with that token. A failure of the retry
        /// propagates; without social info or a token, the original exception is rethrown.
        /// </summary>
        public async Task<TResponse> RetryWithSocialErrorHandler<TRequest, TResponse>(Func<TRequest, Task<TResponse>> func, TRequest request) where TRequest : AuthorizeRequest
        {
            try
            {
                var task = func(request);
                return await task.ConfigureAwait(false);
            }
            catch (SocialAuthenticationException e)
            {
                if (request.SocialInfo != null)
                {
                    // _facebookApi is Lazy, so the Facebook API object is only created on this
                    // error path.
                    await _facebookApi.Value.Relogin().ConfigureAwait(false);
                    var session = _facebookApi.Value.GetFacebookSession();
                    if (session != null && session.AccessToken != null)
                    {
                        request.SocialInfo.SocialToken = session.AccessToken;
                        return await func(request).ConfigureAwait(false);
                    }
                }

                throw e;
            }
        }

        /// <summary>
        /// Builds the same request as AuthorizeDevice but adds Key and Jwt and sets no selected
        /// user. It follows the same override and attribution-list rules.
        /// </summary>
        public async Task<DeviceAuthorizationResult> AuthorizeByKeyFull(string key, string jwt, SocialAuthorizationInfo socialInfo = null)
        {
            _launchOptionStore.TryLoad(out var affiliateId, out var campaignId, out var trackerId, out var adId, out var adSetId);

            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            deviceInfo.Locale = _localeHolder.GetCurrentLocale();
            var installationParams = await GetInstallationParams().ConfigureAwait(false);
            var request = new SlotAuthorizeRequest
            {
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Resolution = _resInfo.CoordinateSystemHeight.ToString(),
                AdditionalData = new List<string> { LobbyConfig },
                DeviceInfo = deviceInfo,
                SocialInfo = socialInfo,
                InstallationParams = installationParams,
                AuxAttributionInfo = new AuxAttributionInfo()
                {
                    AdProviderUniqueDeviceId = _appsFlyer.AppsFlyerUid,
                    AffiliateId = affiliateId,
                    CampaignId = campaignId,
                    TrackerId = trackerId,
                    Ad_id = adId,
                    Adset_id = adSetId,
                },
                Key = key,
                Jwt = jwt
            };

            var authFunc = GetOverridenAuthorizeFunc() ?? SlotAuthorizationFunc;
            if (authFunc == SlotAuthorizationFunc)
                request.AdvAttributionInfoList = GetAttributionData();
            return await authFunc(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends a lighter request with app version and key but no device info. It calls the API
        /// straight through Wrap, bypassing the override delegate and the social retry.
        /// </summary>
        public async Task<DeviceAuthorizationResult> AuthorizeByKey(string key)
        {
            _launchOptionStore.TryLoad(out var affiliateId, out var campaignId, out var trackerId, out var adId, out var adSetId);

            var installationParams = await GetInstallationParams().ConfigureAwait(false);
            var request = new AuthorizeByKeyRequest
            {
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                AppVersion = _applicationInfo.AppVersion,
                Key = key,
                InstallationParams = installationParams,
                AuxAttributionInfo = new AuxAttributionInfo()
                {
                    AdProviderUniqueDeviceId = _appsFlyer.AppsFlyerUid,
                    AffiliateId = affiliateId,
                    CampaignId = campaignId,
                    TrackerId = trackerId,
                    Ad_id = adId,
                    Adset_id = adSetId
                }
            };
            var result = await Wrap(() => _authorizationApi.AuthorizeByKey(request)).ConfigureAwait(false);
            // Runs only when Wrap returns normally, so a failed call keeps the stored launch
            // options.
            CleanLaunchStoreIfNotChanged(affiliateId, campaignId, trackerId, adId, adSetId);
            return result;
        }

        /// <summary>
        /// Attribution service data wins over AppsFlyer data. When neither source fills the object,
        /// null is sent instead of an empty InstallationParams.
        /// </summary>
        private async Task<InstallationParams> GetInstallationParams()
        {
            var result = new InstallationParams();
            if (await TryFillInstallationParamsFromGcer(result))
                return result;

            if (TryFillInstallationParamsFromAppsflyer(result))
                return result;

            return null;
        }

        /// <summary>
        /// Waits for the attribution service's initialization task if there is one, and measures
        /// the wait with TimeMeter. If the task yields nothing or does not exist, the stored
        /// response is used; with no task the reported delay stays TimeSpan.Zero.
        /// </summary>
        private async Task<bool> TryFillInstallationParamsFromGcer(InstallationParams result)
        {
            AttributionInfoResponse gcerAttribution = null;
            var delay = TimeSpan.Zero;
            var gcerTask = _attributionService.InitializationTask;

            if (gcerTask != null)
            {
                using (new TimeMeter(ts => { delay = ts; }))
                {
                    gcerAttribution = await gcerTask.ConfigureAwait(false);
                }
            }

            gcerAttribution = gcerAttribution ?? _attributionSettings.GetStoredResponse();

            // A response counts only if it has a status other than "Not Found".
            if (gcerAttribution?.ResponseStatus != null && gcerAttribution.ResponseStatus != "Not Found")
            {
                var mediaPartner = gcerAttribution.MediaPartner ?? gcerAttribution.AttributionPayload?.ShortLink?.MediaPartner;
                var campaignName = gcerAttribution.AttributionPayload?.ShortLink?.CampaignName;
                var mediaSource = gcerAttribution.AttributionPayload?.ShortLink?.MediaSource;

                // This condition holds when any one of mediaPartner, campaignName or mediaSource
                // is non-null.
                if (!(mediaPartner == null && campaignName == null) || mediaSource != null)
                {
                    // Each field falls back on the other two. For example, with only mediaPartner
                    // "X" set, both Campaign and MediaSource become "X"; with campaignName "C" and
                    // mediaSource "S", Campaign is "C" and MediaSource is "S".
                    result.Campaign = campaignName ?? mediaSource ?? mediaPartner;
                    result.MediaSource = mediaSource ?? mediaPartner ?? campaignName;
                    _campaignSegmentationClientEvents.AuthorizationDelayByGcer(delay, result.Campaign);
                    return true;
                }
            }
            // Reached when no usable response exists; the measured delay is still reported,
            // labelled "organic", before falling back to AppsFlyer.
            _campaignSegmentationClientEvents.AuthorizationDelayByGcer(delay, "organic");
            return false;
        }

        /// <summary>
        /// Returns false without touching result when AppsFlyer has no installation info. Otherwise
        /// it copies the fields one to one, including the AppsFlyer device id.
        /// </summary>
        private bool TryFillInstallationParamsFromAppsflyer(InstallationParams result)
        {
            var installation = _appsFlyer.GetInstallationInfo();
            if (installation == null)
                return false;
            result.AdProviderUniqueDeviceId = _appsFlyer.AppsFlyerUid;
            result.AdGroup = installation.Adgroup;
            result.AdGroupId = installation.AdgroupId;
            result.AfStatus = installation.AfStatus;
            result.MediaSource = installation.MediaSource;
            result.Campaign = installation.Campaign;
            result.ClickId = installation.ClickId;
            result.AfSiteId = installation.AfSiteid;
            result.AfSub1 = installation.AfSub1;
            result.AfSub2 = installation.AfSub2;
            result.AfSub3 = installation.AfSub3;
            result.AfSub4 = installation.AfSub4;
            result.AfSub5 = installation.AfSub5;
            result.Agency = installation.Agency;
            result.CampaignId = installation.CampaignId;
            result.Adset = installation.Adset;
            result.AdsetId = installation.AdsetId;
            result.AdId = installation.AdId;

            return true;
        }

        /// <summary>
        /// The counter value after increment decides the role. Example: caller A gets 1, takes the
        /// semaphore and runs func. Caller B gets 2 and blocks on the semaphore. When A finishes,
        /// its finally releases and decrements the counter to 1. B then acquires the semaphore,
        /// releases it in its own finally, decrements to 0 and returns the holder's stored result
        /// without calling the server.
        /// </summary>
        public async Task<DeviceAuthorizationResult> Wrap<T>(Func<Task<T>> func)
        {
            try
            {
                //target to make first call be authorization, or locked at Semaphore if there is at least one authorize call for now
                var callersInFlight = Interlocked.Increment(ref threadsCounter);
                if (callersInFlight == 1)
                {
                    await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
                    // Counts real authorization calls on the shared static counter of
                    // BaseApiService.
                    BaseApiService.AuthorizationCounter++;
                    var authorization = await func().ConfigureAwait(false);

                    // The response type picks the conversion. Any type other than the two slot
                    // responses is cast with "as" to AuthorizationInfoDTO and passed to
                    // FromApiResponse.
                    var result = authorization is SlotAuthorizationResponse
                        ? DeviceAuthorizationResult.FromSlotAuthorizationResponse(authorization as SlotAuthorizationResponse)
                        : authorization is LightWeightSlotAuthorizationResponse
                            ? DeviceAuthorizationResult.FromLightWeightAuthorizationResponse(authorization as LightWeightSlotAuthorizationResponse)
                            : DeviceAuthorizationResult.FromApiResponse(authorization as AuthorizationInfoDTO);
                    // Only a successful result replaces the stored authorization, so waiting
                    // callers receive the last successful one.
                    if (result.Success)
                    {
                        _authorizationHolder.SetAuthorization(result);
                    }

                    return result;
                }

                await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
            }
            finally
            {
                // Runs on every path, including when func throws, so the semaphore is freed and
                // the counter stays balanced for later callers.
                _semaphoreSlim.Release();
                Interlocked.Decrement(ref threadsCounter);
            }

            // Reached only by callers that waited behind an in-flight authorization.
            return _authorizationHolder.GetAutorizationResult();
        }

        /// <summary>
        /// These four overloads only fix which of socialInfo and selectedUser is null before
        /// delegating to AuthorizeDevice.
        /// </summary>
        public Task<DeviceAuthorizationResult> AuthorizeDeviceLocal()
        {
            return AuthorizeDevice(null, null);
        }

        public Task<DeviceAuthorizationResult> AuthorizeDeviceLocal(string selectedUser)
        {
            return AuthorizeDevice(null, selectedUser);
        }

        public Task<DeviceAuthorizationResult> AuthorizeSocial(SocialAuthorizationInfo socialInfo)
        {
            return AuthorizeDevice(socialInfo, null);
        }

        public Task<DeviceAuthorizationResult> AuthorizeSocial(SocialAuthorizationInfo socialInfo, string selectedUser)
        {
            return AuthorizeDevice(socialInfo, selectedUser);
        }

        /// <summary>
        /// Passes the request straight to the API, outside Wrap and without the social retry.
        /// </summary>
        public Task<string> UpdateSocialAuthorization(UpdateSocialAuthorizationRequest request)
        {
            return _authorizationApi.UpdateSocialAuthorization(request);
        }

        /// <summary>
        /// Uses the current session token. Client properties are updated only when the response and
        /// its Properties are both non-null, and the response is returned either way.
        /// </summary>
        public async Task<ClientConfigResponse> GetSpecialClientConfigProperties()
        {
            var configProperties = await _authorizationApi.GetSpecialClientConfigProperties(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);
            if (configProperties != null && configProperties.Properties != null)
            {
                _clientProperties.UpdateProperties(configProperties.Properties, false);
            }

            return configProperties;
        }

        /// <summary>
        /// Lets other code coordinate with the semaphore that Wrap uses to serialize authorization.
        /// </summary>
        public SemaphoreSlim AuthSemaphore => _semaphoreSlim;
    }
}
