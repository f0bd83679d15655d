/*
 * Analytics vocabulary for a Halloween feature. Each enum lists the values one kind of event can
 * report, with Description giving its string. Two interfaces take those enums, plus map and step
 * indexes or progress, to report the events. Separate enums let each method accept only its own
 * screen's values.
 */
using System;
using Solrivex.Features.Common;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Halloween.ClientEvents
{
    /// <summary>
    /// Values follow declaration order from Displayed = 0. Inserting a member shifts the numbers of
    /// every member after it, while their Description strings stay the same.
    /// </summary>
    public enum HalloweenMapEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("tutorial")]
        Tutorial,

        [Description("progress")]
        Progress,

        [Description("info")]
        Info,

        [Description("buy")]
        Buy,

        [Description("mystery_chip_anim")]
        MysteryChipAnim,
    }

    public enum StepRewardEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("collected")]
        Collected,
    }

    /// <summary>
    /// StationReward, GrandPrizeReward and MiniGameReward share the same four members and strings.
    /// They stay separate types so each interface method accepts only its own values.
    /// </summary>
    public enum StationRewardEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("collected")]
        Collected,

        [Description("start_sharing")]
        StartSharing,
    }

    public enum GrandPrizeRewardEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("collected")]
        Collected,

        [Description("start_sharing")]
        StartSharing,
    }

    public enum MiniGameRewardEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("collected")]
        Collected,

        [Description("start_sharing")]
        StartSharing,
    }

    /// <summary>
    /// Unlike the popup enums, this one has no displayed or closed value. Its values are collapse
    /// and expand states, toasts and clicks.
    /// </summary>
    public enum HalloweenPanelEventValue
    {
        [Description("collapsed")]
        Collapsed,

        [Description("expanded")]
        Expanded,

        [Description("ending_toast")]
        EndingToast,

        [Description("before_end_toast")]
        BeforeEndToast,

        [Description("clicked")]
        Clicked,
        
        [Description("before_end_clicked")]
        BeforeEndClicked
    }

    /// <summary>
    /// The start and reward challenge popup enums hold the same two values. Each is paired with a
    /// mapIndex and a progress in its interface method.
    /// </summary>
    public enum HalloweenStartChallengePopupEventValue
    {
        [Description("displayed")] 
        Displayed,
        
        [Description("closed")]
        Closed
    }

    public enum HalloweenRewardChallengePopupEventValue
    {
        [Description("displayed")] 
        Displayed,
        
        [Description("closed")]
        Closed
    }

    public enum HalloweenPiggyInfoPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed
    }

    public enum HalloweenPiggyPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed
    }

    public enum MysteryChipEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("collected")]
        Collected
    }

    public interface IHalloweenClientEvents
    {
        /// <summary>
        /// additionalParams and subFeature default to null, so a caller can report a map event with
        /// only its value.
        /// </summary>
        void HeadlineMap(HalloweenMapEventValue value, string additionalParams = null, string subFeature = null);
        /// <summary>
        /// StepReward and StationReward both identify the place by mapIndex and stepIndex.
        /// GrandPrizeReward and MiniGameReward take only the value.
        /// </summary>
        void StepReward(StepRewardEventValue value, int mapIndex, int stepIndex);
        void StationReward(StationRewardEventValue value, int mapIndex, int stepIndex);
        void GrandPrizeReward(GrandPrizeRewardEventValue value);
        void MiniGameReward(MiniGameRewardEventValue value);
        void HeadlinePanel(HalloweenPanelEventValue value);
        void MysteryChip(MysteryChipEventValue value);
        void StartChallengePopup(HalloweenStartChallengePopupEventValue value, int mapIndex, double progress);
        void RewardChallengePopup(HalloweenRewardChallengePopupEventValue value, int mapIndex, double progress);
    }

    /// <summary>
    /// Piggy events sit on a separate interface, so an implementation can provide them without the
    /// map and reward events.
    /// </summary>
    public interface IHalloweenPiggyClientEvents
    {
        void StartPiggyTutorial();
        void PiggyPopup(HalloweenPiggyPopupEventValue value);
        void PiggyInfoPopup(HalloweenPiggyInfoPopupEventValue value);
    }
}
