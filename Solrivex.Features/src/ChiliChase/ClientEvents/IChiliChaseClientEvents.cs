/*
 * Tracking calls for chili chase: lifecycle values for the start, info, in-app and reward popups,
 * slot panel and lobby icon interactions, scene download outcomes with their duration, and
 * before-end and bet toasts. Each value enum tags its members with lowercase Description texts.
 */
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using System;

namespace Solrivex.Features.ChiliChase.ClientEvents
{
    public interface IChiliChaseClientEvents
    {
        void StartPopup(StartChiliEventValue value);
        void InfoPopup(ChiliInfoEventValue value);
        void Inapp(ChiliInappValue value);
        void SlotPanel(SlotPanelEventValue value);
        void RewardRound(ChiliRewardValue value);
        void RewardChallenge(ChiliRewardValue value);

        void LobbyIconClick();

        /// <summary>
        /// Failure and success both take the uri that was requested and the time the attempt took.
        /// </summary>
        void DownloadFailed(string uri, TimeSpan duration);
        void DownloadSuccess(string uri, TimeSpan duration);

        void BeforeEndToast();
        void BetToast();
    }

    public enum SlotPanelEventValue
    {
        [Description("clicked")]
        Clicked,
        [Description("hidden")]
        Hidden,
        [Description("displayed")]
        Displayed,
    }

    /// <summary>
    /// Mixes lifecycle steps with the chosen type: Hot, Medium and Mild match the
    /// ChiliChallengeType members but are tagged with full words, not the S, M and L tags.
    /// </summary>
    public enum StartChiliEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("try_close")]
        TryClose,
        [Description("closed")]
        Closed,
        [Description("hot")]
        Hot,
        [Description("medium")]
        Medium,
        [Description("mild")]
        Mild,
    }

    public enum ChiliInfoEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("page_info")]
        InfoPage,
        [Description("page_main")]
        MainPage,
    }

    public enum ChiliInappValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("ok")]
        Ok,
    }
    public enum ChiliRewardValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("collected")]
        Collected,
        /// <summary>
        /// StartSharing is the only reward value that is not a displayed, closed or collected step.
        /// </summary>
        [Description("start_sharing")]
        StartSharing,
    }
}
