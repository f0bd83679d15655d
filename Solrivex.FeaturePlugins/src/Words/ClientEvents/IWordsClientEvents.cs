/*
 * Reporting contract for the Words feature: icon download results with the task URI and elapsed
 * TimeSpan, panel and popup interactions typed by the enums in this namespace, and in-app purchase
 * clicks.
 */
using System;

namespace Solrivex.FeaturePlugins.Words.ClientEvents
{
    using Machines;
    using Shared.Utils;

    public interface IWordsClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);

        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);

        void IndicatorEvent(WordsPanelEventValue eventName);

        void PopupEvent(WordsPopupName name, WordsPopupEventValue eventValue);

        void InappClicked();
    }
}
