/*
 * Runs app startup, from the first toast registration through showing the lobby. It prepares
 * loading tasks, runs dev initialization and deep-link handling, and waits for global properties.
 * It then races a login operation against the user-loaded signal; StartLoginOperation picks the
 * login flow from global properties and, when a separate campaign method is set, from attribution
 * data. After login it initializes the Pubfinity service, re-registers toasts, tracks
 * start-to-login time and waits for indicator positions, then runs analytics, loading, age
 * verification and lobby display together. Aggregate failures are unwrapped to their first inner
 * exception before the outer handlers separate restarts from other errors.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.CampaignSegmentation;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Attribution;
using Solrivex.Common.GlobalProperties;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Features.AgeVerification.UI;
using Solrivex.Features.Common;
using Solrivex.Features.IndicatorsPositions.Initialization;
using Solrivex.Features.Login;
using Solrivex.Features.LoadingScreen;
using Solrivex.Features.Toasts;
using Solrivex.Lobby.Lobby;
using Solrivex.Shared;
using MetroLog;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Common
{
    /// <summary>
    /// Callers may set Closing to have general startup failures logged instead of thrown, and can
    /// read LobbyOperation once startup has created it.
    /// </summary>
    public class StartupOperation : AsyncOperationBase
    {
        private readonly IToastShowerRegistrator _toastShowerRegistrator;
        private readonly SolrivexGame _solrivexGame;
        private readonly IAnalyticsService _analytics;
        private readonly IGlobalProperties _globalProperties;
        private readonly IAttributionService _attributionService;
        private readonly IAttributionSettings _attributionSettings;
        private readonly IAppsFlyerService _appsFlyerService;
        private readonly ICampaignSegmentationClientEvents _campaignSegmentationClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Provides the loading task set and UserLoadedTask, which competes with login during
        /// startup.
        /// </summary>
        private readonly LoadingSyncronizer _loadingSyncronizer;
        private readonly DeepLinkProcessor _deepLinkProcessor;
        private readonly IPubfinityService _pubfinityService;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<StartupOperation>();

        public StartupOperation(
            IOperationContext context,
            IToastShowerRegistrator toastShowerRegistrator,
            SolrivexGame solrivexGame,
            IAnalyticsService analytics,
            IGlobalProperties globalProperties,
            IAttributionService attributionService,
            IAttributionSettings attributionSettings,
            IAppsFlyerService appsFlyerService,
            ICampaignSegmentationClientEvents campaignSegmentationClientEvents,
            IAuthorizationHolder authorizationHolder,
            LoadingSyncronizer loadingSyncronizer,
            DeepLinkProcessor deepLinkProcessor,
            IPubfinityService pubfinityService)
            : base(context)
        {
            _toastShowerRegistrator = toastShowerRegistrator;
            _solrivexGame = solrivexGame;
            _analytics = analytics;
            _globalProperties = globalProperties;
            _attributionService = attributionService;
            _attributionSettings = attributionSettings;
            _appsFlyerService = appsFlyerService;
            _campaignSegmentationClientEvents = campaignSegmentationClientEvents;
            _authorizationHolder = authorizationHolder;
            _loadingSyncronizer = loadingSyncronizer;
            _deepLinkProcessor = deepLinkProcessor;
            _pubfinityService = pubfinityService;
        }

        protected override async Task InternalExecute()
        {
            // This first registration returns the toast view without calling Toasts.Init; after
            // login it is replaced by a registration that calls Toasts.Init first.
            _toastShowerRegistrator.RegisterAsync(() => _solrivexGame.Toasts.ToastView);
            try
            {
                // Runs before the dev operation and before UserLoadedTask is read in the login
                // race below.
                _loadingSyncronizer.InitTasks(); //Инициализируем все таски, которые должны сработать для загрузки
                await Context.StartOperation<InitDevOperation>().ConfigureAwait(false);
                
                _deepLinkProcessor.OnEnterUrlParametersChanged();

                //засекаем время перед логином
                long beforLogintime = TrackEventUtil.GetTimeStamp();

                try
                {
                    // The elapsed time reported by TimeMeter is truncated to whole milliseconds
                    // and formatted with the invariant culture, so 1234.7 ms is sent as 1234.
                    using (new TimeMeter(ts => _analytics.TrackEvent(new FluentClientEvent("diagnostics", "startup_delay_by_global_properties")
                        .WithEventValue(((int)ts.TotalMilliseconds).ToString(CultureInfo.InvariantCulture)), true, false)))
                    {
                        // Login reads AuthType, CompanyAuthType, UseAuthType and
                        // AutoLoginStandAlone from global properties, so this wait comes before
                        // it.
                        await _globalProperties.WaitForInitializationIfNeeded().ConfigureAwait(false);
                    }

                    try
                    {
                        // The login task starts running here; if UserLoadedTask completes first,
                        // the login task keeps running and is not awaited again.
                        Task[] loadingTasks = { StartLoginOperation(), _loadingSyncronizer.UserLoadedTask.Task };
                        // Blocks the thread until either task finishes; a faulted or cancelled
                        // task also counts as finished.
                        int completedIndex = Task.WaitAny(loadingTasks);//ждем пока один из тасков загрузки выполнится (либо получение пользователя либо логин)
                        loadingTasks[completedIndex].Wait(); // surfaces a failure of the completed task as an AggregateException
                    }
                    catch (AggregateException ae) //Экспешны приходят здесь обернутыми в AggregateExceptions, распаковываем и перебрасываем дальше
                    {
                        // The throw leaves the loop on its first pass, so only the first inner
                        // exception propagates; with two failures, the second is not rethrown.
                        foreach (var exception in ae.InnerExceptions)
                        {
                            throw exception;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every exception from the global-properties wait and the login race goes on
                    // to the outer handlers below.
                    throw e;
                }
                
                // Pubfinity initialization waits until the login race above has finished.
                await _pubfinityService.Initialize().ConfigureAwait(false);

                // Removes the early toast registration before adding the one that initializes
                // toasts.
                _toastShowerRegistrator.Unregister();
                _toastShowerRegistrator.RegisterAsync(() =>
                {
                    _solrivexGame.Toasts.Init();
                    return _solrivexGame.Toasts.ToastView;
                });

                //трекаем время между стартом и логином
                TrackStart2LoginTime(TrackEventUtil.StartGameTime, beforLogintime);

                //Ждем когда инициализируются позиции для индикаторов
                await Context.StartChildOperation<InitIndicatorsPositionsOperation>().ConfigureAwait(false);

                //Инициализация лобби
                LobbyOperation = Context.InitOperation<ShowLobbyOperation>();

                try
                {
                    //Ждем когда:
                    Task.WaitAll(
                        Context.StartOperation<LoginAnalyticsOperation>(),//закончится отправка аналитики
                        Context.StartOperation<WaitLoadingFinishedOperation>(),//закончится лоадинг
                        Context.StartChildOperation<AgeVerificationOperation>(),//проверим возраст если надо
                        Context.StartOperation<ShowLobbyOperation>(LobbyOperation) // покажем лобби
                    );
                }
                catch (AggregateException ae)//Экспешны приходят здесь обернутыми в AggregateExceptions, распаковываем и перебрасываем дальше
                {
                    // Only the first inner exception is rethrown, so it reaches the typed handlers
                    // below as itself; for example, a RestartNeededException from any of the four
                    // operations.
                    foreach (var exception in ae.InnerExceptions)
                    {
                        throw exception;
                    }
                }
            }
            catch (RestartInitiatedException)
            {
                // A started restart ends startup quietly: it is tracked and logged, and
                // InternalExecute completes without an exception.
                _analytics.TrackEvent("AppRestart", "RestartInitiatedException");
                Log.Error("Restart initiated");
            }
            catch (RestartNeededException e)
            {
                // The event value is the inner exception's message when there is one, otherwise
                // the exception's own message; the exception is then rethrown unchanged.
                _analytics.TrackEvent("AppRestart", "RestartNeededException", e.InnerException?.Message ?? e.Message);
                throw;
            }
            catch (Exception e)
            {
                // Every other failure is sent to analytics first; it is rethrown only while
                // Closing is false, otherwise it is logged as a warning and startup completes
                // normally.
                _analytics.LogException(e);

                if (!Closing)
                {
                    Log.Error("Rethrowing Exception in startup", e);
                    throw;
                }
                else
                {
                    Log.Warn("Ignoring exception in startup", e);
                }
            }
        }

        /// <summary>
        /// Authorization counts as existing when the holder returns any non-null key.
        /// </summary>
        private bool GetAuthExists() =>
            _authorizationHolder.GetAuthorizationKey() != null;

        /// <summary>
        /// Chooses the login flow. AuthType and CompanyAuthType both default to FB and UseAuthType
        /// defaults to true, so without configuration the FB login screen runs. Example: AuthType
        /// GUEST with CompanyAuthType FB gives the FB screen for a non-organic install and guest
        /// auto login otherwise.
        /// </summary>
        private async Task StartLoginOperation()
        {
            string loginMethod = _globalProperties.Get(StartupConstants.GlobalProperties.AuthType, StartupConstants.LoginMethod.FacebookWithLoginScreen);
            string companyLoginMethod = _globalProperties.Get(StartupConstants.GlobalProperties.CompanyAuthType, StartupConstants.LoginMethod.FacebookWithLoginScreen);
            bool useAuthType = _globalProperties.Get(StartupConstants.GlobalProperties.UseAuthType, true);
            
            if (useAuthType)
            {
                Log.Info($"Login using AuthType from GlobalProperties: authType {loginMethod}; company auth type {companyLoginMethod}");

                // Attribution is checked only when the two methods differ; GCer is awaited first,
                // and AppsFlyer is consulted only when GCer reports organic.
                if (loginMethod != companyLoginMethod) //если для кампании задан отдельный метод логина
                {
                    bool isGcerNonOrganic = await IsGcerNonOrganic().ConfigureAwait(false); //то проверяем активность нашей маркетинговой кампании

                    if (isGcerNonOrganic || IsAppsflyerNonOrganic()) 
                    {
                        await StartLoginOperationByLoginMethod(companyLoginMethod).ConfigureAwait(false);
                    }
                    else
                    {
                        await StartLoginOperationByLoginMethod(loginMethod).ConfigureAwait(false);
                    }
                }
                else //если методы совпадают, в GCer не заходим
                {
                    await StartLoginOperationByLoginMethod(loginMethod).ConfigureAwait(false);
                }
            }
            else //если логинимся по старой схеме авто фейсбук логин или авто гест логин
            {
                // In this path AutoLoginStandAlone, which defaults to true, picks guest standalone
                // auto login, otherwise the FB login operation runs; both branches log the
                // requested and delayed auth type first.
                bool authExists = GetAuthExists();
                // A fresh id for each attempt, passed to both auth-type events.
                string authId = Guid.NewGuid().ToString();

                if (_globalProperties.Get(StartupConstants.GlobalProperties.AutoLoginStandAlone, true))
                {
                    _campaignSegmentationClientEvents.RequestedAuthType(StartupConstants.LoginMethod.Guest, StartupConstants.LoginMethod.DefaultBackground, authExists, authId);
                    _campaignSegmentationClientEvents.DelayAuthType(StartupConstants.LoginMethod.Guest, StartupConstants.LoginMethod.DefaultBackground, authExists, authId);
                    await Context.StartOperation<SafeLoginOperation<AutoLoginStandaloneOperation>>(true).ConfigureAwait(false);
                }
                else
                {
                    _campaignSegmentationClientEvents.RequestedAuthType(StartupConstants.LoginMethod.FacebookWithLoginScreen, StartupConstants.LoginMethod.DefaultBackground, authExists, authId);
                    _campaignSegmentationClientEvents.DelayAuthType(StartupConstants.LoginMethod.FacebookWithLoginScreen, StartupConstants.LoginMethod.DefaultBackground, authExists, authId);
                    await Context.StartOperation<SafeLoginOperation<LoginOperation>>(true).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Logs both auth-type events with one new id, then starts the FB login screen only for
        /// exactly FB; the comparison is ordinal, so GUEST, an unknown value or fb all go to
        /// standalone auto login.
        /// </summary>
        private async Task StartLoginOperationByLoginMethod(string loginMethod)
        {
            bool authExists = GetAuthExists();
            string authId = Guid.NewGuid().ToString();

            _campaignSegmentationClientEvents.RequestedAuthType(loginMethod, StartupConstants.LoginMethod.DefaultBackground, authExists, authId);
            _campaignSegmentationClientEvents.DelayAuthType(loginMethod, StartupConstants.LoginMethod.DefaultBackground, authExists, authId);

            if(loginMethod == StartupConstants.LoginMethod.FacebookWithLoginScreen)
            {
                await Context.StartOperation<SafeLoginOperation<LoginOperation>>(true).ConfigureAwait(false);
            }
            else
            {
                await Context.StartOperation<SafeLoginOperation<AutoLoginStandaloneOperation>>(true).ConfigureAwait(false);
            }
        }

        private bool IsAppsflyerNonOrganic()
        {
            // A null installation info gives false, and only the exact status Non-organic counts.
            bool isNonOrganic = _appsFlyerService.GetInstallationInfo()?.AfStatus == "Non-organic";

            if(isNonOrganic)
            {
                Log.Info($"Detected Non-Organic Appsflyer {_appsFlyerService.GetInstallationInfo().AfStatus}");
            }
            else
            {
                Log.Info($"Detected Organic Appsflyer");
            }

            return isNonOrganic;
        }

        /// <summary>
        /// Returns true when GCer attribution, live or stored, names a media partner, campaign or
        /// media source, and reports the wait time and the verdict in a StartupDelayByGcer event.
        /// </summary>
        private async Task<bool> IsGcerNonOrganic()
        {
            AttributionInfoResponse gcerAttribution = null;
            // Stays zero when there is no initialization task, so the event then reports no delay.
            TimeSpan delay = new TimeSpan();

            //ждем данные об аттрибуции, замеряя время ожидания
            Task<AttributionInfoResponse> initilizationTask = _attributionService.InitializationTask;
            // With no initialization task the wait is skipped and only the stored response can
            // supply data.
            if(initilizationTask != null)
            {
                using (new TimeMeter(ts =>
                {
                    delay = ts;
                }))
                {
                    // The meter callback stores in delay the time spent awaiting the attribution
                    // result.
                    gcerAttribution = await initilizationTask.ConfigureAwait(false);
                }
            }

            //если данные не пришли, то пробуем взять сохраненные
            gcerAttribution = gcerAttribution ?? _attributionSettings.GetStoredResponse();

            //если и они отсутствуют, то отдаем наверх что кампания органическая
            if(gcerAttribution?.ResponseStatus == null || gcerAttribution.ResponseStatus == "Not Found")
            {
                // Reached when there is no response at all, a null ResponseStatus, or a status of
                // exactly Not Found.
                _campaignSegmentationClientEvents.StartupDelayByGcer(delay, "organic");
                Log.Info("Detected organic GCer");
                return false;
            }

            // The top-level MediaPartner takes precedence; the short link's value is used only
            // when it is null.
            string mediaPartner = gcerAttribution.MediaPartner ?? gcerAttribution.AttributionPayload?.ShortLink?.MediaPartner;
            string campaignName = gcerAttribution.AttributionPayload?.ShortLink?.CampaignName;
            string mediaSource = gcerAttribution.AttributionPayload?.ShortLink?.MediaSource;

            //если в полученном ответе нет признаков неорганического пользователя отдаем наверх что кампания органическая
            if (mediaPartner == null && campaignName == null && mediaSource == null)
            {
                _campaignSegmentationClientEvents.StartupDelayByGcer(delay, "organic");
                Log.Info("Detected organic GCer");
                return false;
            }
            else
            {
                // Any one non-null field is enough; for example, a response with only MediaSource
                // set counts as non-organic.
                _campaignSegmentationClientEvents.StartupDelayByGcer(delay, "non-organic");
                Log.Info($"Detected non-organic GCer: MediaPartner {mediaPartner}; CampaignName {campaignName}; MediaSource {mediaSource}");
                return true;
            }
        }

        /// <summary>
        /// Null until startup creates the lobby operation after indicator positions are ready.
        /// </summary>
        public ShowLobbyOperation LobbyOperation { get; private set; }
        /// <summary>
        /// This class reads it only in the general exception handler; RestartNeededException is
        /// rethrown whatever its value.
        /// </summary>
        public bool Closing { get; set; }

        /// <summary>
        /// Both timestamps are treated as milliseconds: a start of 1000 and an end of 4500 give a
        /// timing of 3.5 seconds. The event is always sent, the timing only for a Launch trigger.
        /// </summary>
        private void TrackStart2LoginTime(long startTime, long endTime)
        {
            _analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.Start2LoginTimeEvent(startTime, endTime), false, false);

            if (TrackEventUtil.LaunchTrigger == LaunchTrigger.Launch)
                _analytics.TrackTiming(TimeSpan.FromMilliseconds(endTime - startTime), "Login", "start2Login", "");
        }
    }
}
