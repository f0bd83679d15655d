/*
 * Declares endless offer client events: download success and failure each take a task URI and a
 * TimeSpan, next to the panel and popup events.
 */
using System;

namespace Solrivex.FeaturePlugins.EndlessOffer.ClientEvents {
    public interface IEndlessOfferClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
        void IndicatorEvent(EndlessOfferPanelEventValue eventName);
        void PopupEvent(EndlessOfferPopupName name, EndlessOfferPopupEventValue eventValue);
    }
}
