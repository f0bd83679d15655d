/*
 * Sends attribution events to a server-side endpoint. Each public method builds a
 * MetaEventDataTrackingRequest stamped with the current session token and passes it to
 * TrackServerSideEvent. The callers do not await the task that method returns, so they return at
 * once while the request finishes in the background. Failures are logged and reported to the
 * analytics service as an "event_fail" client event, so they never reach the caller.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Attribution;
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Meta;
using Solrivex.Network.Api.Meta.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.Common.MetaPixelAttribution
{
    public class MetaPixelAttributionEventService : IMetaPixelAttributionEventService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<MetaPixelAttributionEventService>();
        /// <summary>
        /// Both lazy dependencies are resolved on first use, not at construction. The analytics
        /// service is resolved only when a send fails.
        /// </summary>
        private readonly Lazy<IAnalyticsService> _analyticsService;
        private readonly ISessionHolder _sessionHolder;
        private readonly Lazy<MetaApiService> _metaApiService;

        public const string EventType = "meta_pixel_attribution";
        public const string EventName = "event";
        public const string EventNameFail = "event_fail";

        public MetaPixelAttributionEventService(IAttributionSettings attributionSettings,
                                                Lazy<IAnalyticsService> analyticsService,
                                                ISessionHolder sessionHolder,
                                                Lazy<MetaApiService> metaApiService)
        {
            _analyticsService = analyticsService;
            _sessionHolder = sessionHolder;
            _metaApiService = metaApiService;
        }

        /// <summary>
        /// Sends the event with no custom properties, so CustomData carries a null property map.
        /// </summary>
        public void TrackAttributionEvent(string eventType)
        {
            TrackAttributionEvent(eventType, null);
        }

        /// <summary>
        /// The type argument becomes ContentName, and contentId is wrapped in a one-element content
        /// id list.
        /// </summary>
        public void TrackPurchaseAttributionEvent(float price, string currency, string type, string contentId)
        {
            var request = new MetaEventDataTrackingRequest()
            {
                Session = _sessionHolder.SessionToken,
                EventName = "Purchase",
                CustomData = new CustomDataDTO()
                {
                    Value = price,
                    Currency = currency,
                    ContentName = type,
                    ContentIds = new System.Collections.Generic.List<string>(){contentId}
                }
            };
            
            TrackServerSideEvent(request);
        }
        
        public void TrackAttributionEvent(string eventType, System.Collections.Generic.Dictionary<string, string> customProperties)
        {
            var request = new MetaEventDataTrackingRequest()
            {
                Session = _sessionHolder.SessionToken,
                EventName = eventType,
                CustomData = new CustomDataDTO()
                {
                    CustomProperties = customProperties
                }
            };
            
            // Not awaited: this method returns before the request is sent, and any exception is
            // handled inside TrackServerSideEvent.
            TrackServerSideEvent(request);
        }

        /// <summary>
        /// Awaits the API call without returning to the captured context and logs the raw response
        /// text. On any exception it logs the error and sends a "meta_pixel_attribution" failure
        /// event whose feature id holds the full exception text.
        /// </summary>
        private async Task TrackServerSideEvent(MetaEventDataTrackingRequest request)
        {
            try
            {
                string response = await _metaApiService.Value.TrackEvent(request).ConfigureAwait(false);
                
                Log.Info("TrackServerSideEvent: " + response);
            }
            catch (Exception ex)
            {
                Log.Error("TrackServerSideEvent failed", ex);
                _analyticsService.Value.TrackEvent(new FluentClientEvent(EventType, EventNameFail).WithFeatureId(ex.ToString()));
            }
        }
    }
}
