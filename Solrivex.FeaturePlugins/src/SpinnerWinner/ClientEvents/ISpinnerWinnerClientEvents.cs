/*
 * Client event contract for spinner winner covering icon download results, panel and banner
 * clicks, and reward and info popup events.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents
{
    public interface ISpinnerWinnerClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
        void PanelClicked();
        void BannerClicked();
        void RewardPopup(SpinnerWinnerPopupValue value);
        void InfoPopup(SpinnerWinnerPopupValue value);
    }

    /// <summary>
    /// One value set serves both RewardPopup and InfoPopup, from Displayed at 0 to StartSharing at
    /// 3.
    /// </summary>
    public enum SpinnerWinnerPopupValue
    {
        [Description("displayed")]
        Displayed = 0,
        [Description("closed")]
        Closed,
        [Description("collected")]
        Collected,
        [Description("start_sharing")]
        StartSharing
    }
}
