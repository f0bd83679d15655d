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
    }
}
