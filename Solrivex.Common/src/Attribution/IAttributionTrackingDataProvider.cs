using Solrivex.Network.Api.Common.Dto;
using System.Collections.Generic;

namespace Solrivex.Common.Attribution
{
    /// <summary>
    /// Supplies the advertisement provider data to attach to tracking requests.
    /// </summary>
    public interface IAttributionTrackingDataProvider
    {
        List<AdvertisementProviderTrackableDataInfo> GetTrackingData();

        /// <summary>
        /// Takes back data from GetTrackingData whose send failed, so it is sent again later.
        /// </summary>
        void ReturnTrackingData(List<AdvertisementProviderTrackableDataInfo> trackingData);
    }
}
