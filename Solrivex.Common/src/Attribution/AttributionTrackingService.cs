using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Advertisement;
using Solrivex.Network.Api.Advertisement.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.Common.Attribution
{
    /// <summary>
    /// Sends buffered attribution data at startup and again whenever new data arrives, until
    /// disposed.
    /// </summary>
    public class AttributionTrackingService : IAttributionTrackingService, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AttributionTrackingService>();
        private readonly AdvertisementApiService _advertisementApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IAttributionTrackingDataProvider _attributionTrackingDataProvider;

        public AttributionTrackingService(AdvertisementApiService advertisementApiService,
            ISessionHolder sessionHolder,
            IAttributionTrackingDataProvider attributionTrackingDataProvider)
        {
            _advertisementApiService = advertisementApiService;
            _sessionHolder = sessionHolder;
            _attributionTrackingDataProvider = attributionTrackingDataProvider;
        }

        public async Task Initialize()
        {
            await SendAttributionDataThreadSafe().ConfigureAwait(false);
        }

        /// <summary>
        /// Unsubscribes while sending so arrivals don't start overlapping sends. Events raised in
        /// that gap are picked up by the count check after resubscribing.
        /// </summary>
        private async Task SendAttributionDataThreadSafe()
        {
            AttributionTracking.AttributionDataReceived -= AttributionTrackingOnAttributionDataReceived;
            var trackingData = _attributionTrackingDataProvider.GetTrackingData();
            var sent = true;
            if (trackingData.Count > 0)
            {
                sent = await SendAttributionData(trackingData).ConfigureAwait(false);
            }

            // subscribe again, and retry sending if any events get stored during sending
            AttributionTracking.AttributionDataReceived += AttributionTrackingOnAttributionDataReceived;
            // Recurses while data keeps arriving during a send; each pass drains the buffer. After a
            // failed send the returned data waits for the next arrival instead.
            if (sent && AttributionTracking.GetDataCount() > 0)
            {
                await SendAttributionDataThreadSafe().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// async void event handler: SendAttributionData catches send failures itself.
        /// </summary>
        private async void AttributionTrackingOnAttributionDataReceived()
        {
            await SendAttributionDataThreadSafe().ConfigureAwait(false);
        }

        /// <summary>
        /// Failures are logged and the drained data is given back to the provider, which unmarks
        /// it and puts it back in the buffer; false then.
        /// </summary>
        private async Task<bool> SendAttributionData(List<AdvertisementProviderTrackableDataInfo> trackingData)
        {
            try
            {
                await _advertisementApiService.TrackAdvertisementAttributes(new AdvertisementDataTrackingRequest
                {
                    Session = _sessionHolder.SessionToken,
                    AdvAttributionInfoList = trackingData
                }).ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error sending attribution data", ex);
                _attributionTrackingDataProvider.ReturnTrackingData(trackingData);
                return false;
            }
        }

        public void Dispose()
        {
            AttributionTracking.AttributionDataReceived -= AttributionTrackingOnAttributionDataReceived;
        }
    }
}
