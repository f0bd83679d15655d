/*
 * Builds the "MarketingAreaBannerActionClick" analytics event for the "marketingAreaBanner"
 * category from a banner's action, id, subfeature and resource location.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Banners.ClientEvents
{
    public class MarketingAreaBannerActionClickEvent : BaseClientEvent
    {
        private readonly string _action;
        private readonly int _bannerId;
        private readonly string _subfeature;
        private readonly string _resourceLocation;

        public MarketingAreaBannerActionClickEvent(string action, int bannerId, string subfeature, string resourceLocation) 
            : base("marketingAreaBanner", "MarketingAreaBannerActionClick")
        {
            _action = action;
            _bannerId = bannerId;
            _subfeature = subfeature;
            _resourceLocation = resourceLocation;
        }

        /// <summary>
        /// After the base fields are filled, the action becomes the event value, the resource
        /// location becomes the additional params, and the numeric banner id is written as text
        /// into FeatureId.
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _action;
            model.AdditionalParams = _resourceLocation;
            model.FeatureId = _bannerId.ToString();
            model.Subfeature = _subfeature;
        }
    }
}
