/*
 * Reads and stores an AttributionInfoResponse and supplies a device identifier string.
 */
using Solrivex.Common.GlobalProperties;

namespace Solrivex.Common.Attribution
{
    public interface IAttributionSettings
    {
        AttributionInfoResponse GetStoredResponse();
        void StoreAttributionInfoResponse(AttributionInfoResponse attributionInfoResponse);

        string GetDeviceIdentifier();
    }
}
