/*
 * Builds the "MarketingAreaBannerError" analytics event. It reports the failing banner id, the
 * resource URL involved and a free-text detail that callers use for error descriptions.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Banners.ClientEvents
{
    public class MarketingAreaBannerErrorEvent : BaseClientEvent
    {
        private readonly int _bannerId;
        private readonly string _resourceUrl;
        private readonly string _additionalParams;

        public MarketingAreaBannerErrorEvent(int bannerId, string resourceUrl, string additionalParams) : base("marketingAreaBanner", "MarketingAreaBannerError")
        {
            _bannerId = bannerId;
            _resourceUrl = resourceUrl;
            _additionalParams = additionalParams;
        }

        /// <summary>
        /// The URL goes into EventValue, the detail into AdditionalParams and the id, as text, into
        /// FeatureId; Subfeature is left as the base fills it.
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _resourceUrl;
            model.AdditionalParams = _additionalParams;
            model.FeatureId = _bannerId.ToString();
        }
    }
}
