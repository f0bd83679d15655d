/*
 * Galactic reporting contract that covers icon download results, each with a task URI and a
 * TimeSpan, as well as indicator events, popup events and in-app clicks.
 */
using System;

namespace Solrivex.FeaturePlugins.Galactic.ClientEvents
{
    public interface IGalacticClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
        
        void IndicatorEvent(GalacticPanelEventValue eventName);
        void PopupEvent(GalacticPopupName name, GalacticPopupEventValue eventValue, string additionalParams = null);

        void InappClicked();
    }
}
