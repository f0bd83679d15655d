/*
 * Declares fantastic race client events: the same download, indicator and popup methods as the
 * endless offer events, plus InappClicked, which IDiceClientEvents also declares.
 */
using System;

namespace Solrivex.FeaturePlugins.FantasticRace.ClientEvents {
    public interface IFantasticRaceClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
        void IndicatorEvent(FantasticRacePanelEventValue eventName);
        void PopupEvent(FantasticRacePopupName name, FantasticRacePopupEventValue eventValue);
        void InappClicked();
    }
}
