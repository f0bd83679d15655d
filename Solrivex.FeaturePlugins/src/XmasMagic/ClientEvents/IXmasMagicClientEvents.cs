/*
 * Reporting contract for the XmasMagic feature, shaped like the Words one, with two extra
 * challenge popup reports.
 */
using System;

namespace Solrivex.FeaturePlugins.XmasMagic.ClientEvents
{
    using Machines;
    using Shared.Utils;

    public interface IXmasMagicClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);

        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);

        void IndicatorEvent(XmasMagicPanelEventValue eventName);

        void PopupEvent(XmasMagicPopupName name, XmasMagicPopupEventValue eventValue);

        void InappClicked();

        /// <summary>
        /// Challenge popups are reported with their own enum together with a map index and a
        /// progress value, instead of going through PopupEvent.
        /// </summary>
        void StartChallengePopup(XmasMagicStartChallengePopupEventValue value, int mapIndex, double progress);

        void RewardChallengePopup(XmasMagicRewardChallengePopupEventValue value, int mapIndex, double progress);
    }
}
