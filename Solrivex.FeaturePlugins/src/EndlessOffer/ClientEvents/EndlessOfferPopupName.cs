/*
 * Holds a single popup name, MainPopup, carrying main_popup.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer.ClientEvents {
    public enum EndlessOfferPopupName {
        [Description("main_popup")]
        MainPopup,
    }
}
