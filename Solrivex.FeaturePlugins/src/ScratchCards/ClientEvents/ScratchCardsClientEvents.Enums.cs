/*
 * Enumerations of scratch-card panel actions, popup actions and popup names. Each member is tagged
 * with a Description string that differs from its C# name.
 */
using Solrivex.Common.Logging;
using Solrivex.Features;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.ScratchCards.ClientEvents
{
    /// <summary>
    /// Only Collapsed is numbered explicitly, so Expanded is 1, Clicked 2 and BannerClicked 3.
    /// Inserting a member before the end renumbers every later one.
    /// </summary>
    public enum ScratchCardsPanelEventValue
    {
        [Description("collapsed")]
        Collapsed = 0,
        [Description("expanded")]
        Expanded,
        [Description("clicked")]
        Clicked,
        [Description("banner_clicked")]
        BannerClicked
    }

    public enum ScratchCardsPopupEventValue
    {
        [Description("displayed")]
        Displayed = 0,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click,
        [Description("buy")]
        Buy,
        [Description("cocktails_clicked")]
        CocktailsClicked,
        [Description("scratch_all_clicked")]
        ScratchAllClicked
    }

    public enum ScratchCardsPopupName
    {
        [Description("end")]
        End = 0,
        [Description("info")]
        Info,
        [Description("main_popup")]
        MainPopup,
        [Description("round_reward_popup")]
        RoundRewardPopup,
        [Description("personal_offer")]
        PersonalOffer,
        /// <summary>
        /// The Description keeps the _popup suffix that the member name drops, so code reading the
        /// string sees pay_table_popup, not pay_table.
        /// </summary>
        [Description("pay_table_popup")]
        PayTable,
        [Description("new_round_popup")]
        NewRound,
        [Description("play_again_popup")]
        PlayAgain,
        [Description("chest_reward_popup")]
        ChestReward,
        [Description("premium_reward_popup")]
        PremiumReward
    }
}
