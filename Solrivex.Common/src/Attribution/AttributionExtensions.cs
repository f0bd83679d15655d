/*
 * Reports on the stored attribution settings: whether they are valid, and whether a server
 * response has been recorded.
 */
namespace Solrivex.Common.Attribution
{
    public static class AttributionExtensions
    {
        public static bool IsValid(this IAttributionSettings attributionSettings)
        {
            return attributionSettings.GetStoredResponse()?.IsValid ?? false;
        }

        public static bool IsInitialized(this IAttributionSettings attributionSettings)
        {
            var response = attributionSettings.GetStoredResponse();
            // True for any recorded status, including statuses other than "ok". False when nothing
            // is stored.
            return response?.ResponseStatus != null;
        }
    }
}
