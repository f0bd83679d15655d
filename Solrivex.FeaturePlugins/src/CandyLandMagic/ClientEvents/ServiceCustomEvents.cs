/*
 * Five enums name the candyland magic popups, the popup actions, the panel actions and the two
 * sets of challenge popup actions. Each member carries a lowercase Description text, and
 * ICandylandMagicClientEvents takes these enums as its arguments.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CandylandMagic.ClientEvents
{
    public enum CandylandMagicPopupName
    {
        [Description("map")]
        Map,
        [Description("grand_prize")]
        GrandPrize,
        [Description("info")]
        Info,
        [Description("start_factory")]
        StartFactory,
        [Description("gift_reward")]
        GiftReward,
        [Description("bag_reward")]
        BagReward,
        [Description("workshop_reward")]
        WorkshopReward,
        [Description("end")]
        End,
        [Description("skip_progress")]
        SkipProgress
    }

    public enum CandylandMagicPopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click,
        [Description("buy")]
        Buy
    }


    public enum CandylandMagicPanelEventValue
    {
        [Description("collapsed")]
        Collapsed,
        [Description("expanded")]
        Expanded,
        [Description("clicked")]
        Clicked,
    }


    /// <summary>
    /// The start and reward challenge enums have the same two members and texts but remain separate
    /// types, so one cannot be passed where the other is expected.
    /// </summary>
    public enum CandylandMagicStartChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed
    }

    public enum CandylandMagicRewardChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed
    }


}
