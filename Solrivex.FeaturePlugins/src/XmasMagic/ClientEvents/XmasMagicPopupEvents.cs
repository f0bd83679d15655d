/*
 * Popup names and outcomes for IXmasMagicClientEvents.PopupEvent, plus the narrower outcome enums
 * used by the start and reward challenge reports.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.ClientEvents
{
    using Shared.Utils;

    /// <summary>
    /// Every label is the snake_case form of the member name; for example, ChallengeGoalReached is
    /// "challenge_goal_reached".
    /// </summary>
    public enum XmasMagicPopupName
    {
        [Description("map")]
        Map,

        [Description("grand_prize")]
        GrandPrize,

        [Description("info")]
        Info,

        [Description("start_factory")]
        StartFactory,

        [Description("personal_offer")]
        PersonalOffer,

        [Description("end")]
        End,

        [Description("gift_reward")]
        GiftReward,

        [Description("bag_reward")]
        BagReward,

        [Description("workshop_reward")]
        WorkshopReward,

        [Description("start_challenge")]
        StartChallenge,

        [Description("challenge_goal_reached")]
        ChallengeGoalReached,

        [Description("reward_challenge")]
        RewardChallenge,

        [Description("piggy")]
        Piggy,

        [Description("piggy_tutorial")]
        PiggyTutorial,

        [Description("piggy_info")]
        PiggyInfo,
    }

    /// <summary>
    /// Same four outcomes and labels as WordsPopupEventValue, but a distinct type, so values cannot
    /// be passed between the two features without a cast.
    /// </summary>
    public enum XmasMagicPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("click")]
        Click,

        [Description("buy")]
        Buy,
    }

    /// <summary>
    /// The challenge enums allow only displayed and closed, so click and buy outcomes cannot be
    /// reported for those popups.
    /// </summary>
    public enum XmasMagicStartChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,
    }

    public enum XmasMagicRewardChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,
    }
}
