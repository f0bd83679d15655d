/*
 * String keys for the Endless Offer feature, grouped by where each is looked up: feature and
 * bundle names, currency and payment type identifiers, a stored-property key, action names, client
 * property keys (with a nested tutorial group) and an in-app action name. EndlessOfferFeature
 * reads the enabled flag, the bundle name, the "usd" item type and the payment type from here.
 */
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer
{
    public static class EndlessOfferConstants
    {
        public const string FeatureName = "EndlessOffer";
        public const string ClientPropertyFeatureName = "endless_offer";
        public const string DownloadableBundleName = "EndlessOffer";
        
        public const string Coins = "coins";
        /// <summary>
        /// Used by EndlessOfferFeature as the item type in the scene loader key that maps to the
        /// coins scene.
        /// </summary>
        public const string Usd = "usd";
        /// <summary>
        /// Returned by EndlessOfferFeature as the compensation gift name for the multi-inbox
        /// template.
        /// </summary>
        public const string PaymentType = "endless_personal_offer_currency";

        public class StoredProperties
        {
            public const string EndlessOfferActivated = "endless_offer.endlessOfferActivated";
        }
        
        public static class Actions
        {
            public const string Popup = "endless_offer";
            public const string EndPromotion = "endless_offer_end_promotion";
        }
        public static class ClientProperties
        {
            /// <summary>
            /// Read as a bool by EndlessOfferFeature.IsEnabled to gate the whole feature.
            /// </summary>
            public const string Enabled = "features.endless_offer.enabled";
            /// <summary>
            /// Equals what EndlessOfferFeature.ResourcePatchClientProperty builds from its Name:
            /// "EndlessOffer" + ".resourcePatchUrl".
            /// </summary>
            public const string PatchResourceUrl = "EndlessOffer.resourcePatchUrl";
            
            public const string ShowTimer = "endless_offer.showTimer";
            public const string BeforeEndToastSeconds = "endless_offer.beforeEndToast.seconds";
            
            public static class Tutorial
            {
                public const string Enabled = "features.endless_offer.tutorial.enabled";
            }
        }
        
        public static class InAppActions
        {
            public const string OpenEndlessOffer = "open_endless_offer";
        }
    }
}
