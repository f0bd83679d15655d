/*
 * Runs the attribution start-up sequence as an async operation. InternalExecute first looks for a
 * valid attribution response in the user's stored properties, then for a locally stored one. Only
 * when both are missing or invalid does it await the attribution service's initialization task,
 * saving the result back to stored properties. It then initializes token attribution for the
 * current user, lets the tracking service send buffered attribution data, and asks analytics to
 * track the install. The steps run in order, and an exception from an awaited step ends the
 * operation before the rest run.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network;
using MetroLog;

namespace Solrivex.Common.Attribution
{
    public class InitAttributionOperation : AsyncOperationBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InitAttributionOperation>();

        private readonly IAttributionSettings _attributionSettings;
        private readonly IAttributionService _attributionService;
        private readonly IAttributionEventService _attributionEventService;
        private readonly IAttributionTrackingService _attributionTrackingService;
        private readonly IStoredProperties _storedProperties;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IMicrosoftAnalytics _microsoftAnalytics;


        public InitAttributionOperation(IOperationContext context,
            IAttributionSettings attributionSettings,
            IAttributionService attributionService,
            IAttributionEventService attributionEventService,
            IAttributionTrackingService attributionTrackingService,
            IStoredProperties storedProperties,
            IAuthorizationHolder authorizationHolder,
            IMicrosoftAnalytics microsoftAnalytics)
            : base(context)
        {
            _attributionSettings = attributionSettings;
            _attributionService = attributionService;
            _attributionEventService = attributionEventService;
            _attributionTrackingService = attributionTrackingService;
            _storedProperties = storedProperties;
            _authorizationHolder = authorizationHolder;
            _microsoftAnalytics = microsoftAnalytics;
        }

        protected override async Task InternalExecute()
        {
            // A valid response in stored properties has already been pushed into attribution
            // settings by the check, so neither fallback runs.
            if (!CheckAttributionInStoredProperties())
            {
                var storedResponse = _attributionSettings.GetStoredResponse();
                // Only a missing or invalid local response triggers the initialization task.
                if (storedResponse == null || !storedResponse.IsValid)
                {
                    await TryProcessInitializationTask().ConfigureAwait(false);
                }
                else
                {
                    // A valid local response is written to the user's stored properties under the
                    // key the check reads, so a later run finds it there.
                    await _storedProperties.SaveProperty("attribution.settings", new JsonSerializer().Serialize(storedResponse), BelongsTo.User).ConfigureAwait(false);
                }
            }

            // This runs whichever branch above was taken.
            await _attributionService.InitializeSpiralTokenAttributionInfo(_authorizationHolder.UserId).ConfigureAwait(false);

            // This starts after attribution settings are resolved and sends any attribution data
            // buffered so far.
            await _attributionTrackingService.Initialize().ConfigureAwait(false);

            _microsoftAnalytics.TrackInstallIfNeeded();
        }

        private bool CheckAttributionInStoredProperties()
        {
            var jsonString = _storedProperties.GetClientProperty<string>("attribution.settings", null);
            // A missing property, a parse failure and an invalid response all lead to false.
            if (jsonString != null)
            {
                try
                {
                    var responseFromStored = new JsonSerializer().Deserialize<AttributionInfoResponse>(jsonString);
                    if (responseFromStored.IsValid)
                    {
                        _attributionSettings.StoreAttributionInfoResponse(responseFromStored);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Error deserializing server-stored AttributionInfo response", e);
                }
            }

            return false;
        }

        private async Task TryProcessInitializationTask()
        {
            var initializationTask = _attributionService.InitializationTask;
            // With no task there is nothing to save, and no install event is tracked.
            if (initializationTask != null)
            {
                var response = await initializationTask.ConfigureAwait(false);
                if (response != null)
                {
                    var jsonString = new JsonSerializer().Serialize(response);
                    // The response is saved and stored in settings even when it is not valid;
                    // validity is checked only for the install event.
                    await _storedProperties.SaveProperty("attribution.settings", jsonString, BelongsTo.User).ConfigureAwait(false);
                    _attributionSettings.StoreAttributionInfoResponse(response);
                    TrackInstallEventIfNeeded(response, response);
                }
            }
        }

        private void TrackInstallEventIfNeeded(AttributionInfoResponse response, AttributionInfoResponse storedResponse)
        {
            if (response.IsValid)
            {
                // The install event goes out on first login, or on a reinstall when the response
                // asks for postbacks then. In both cases its postback events must include install.
                if ((_authorizationHolder.IsFirstLogin || storedResponse.GetShouldPostBackOnReinstall()) && storedResponse.GetPostBackEvents().Contains("install"))
                {
                    _attributionEventService.TrackAttributionEvent("install", null);
                }
            }
        }
    }
}
