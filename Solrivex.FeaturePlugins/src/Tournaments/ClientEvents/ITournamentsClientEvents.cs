/*
 * Declares the analytics contract for tournament panel and popup events. Each enum value carries a
 * Description attribute that holds the string reported for it.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Tournaments.ClientEvents
{
    public interface ITournamentsClientEvents
    {
        /// <summary>
        /// This method takes only panel values and no popup name.
        /// </summary>
        void IndicatorEvent(TournamentsPanelEventValue eventName);
        void PopupEvent(TournamentsPopupName name, TournamentsPopupEventValue eventValue);
    }

    public enum TournamentsPanelEventValue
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

    public enum TournamentsPopupEventValue
    {
        [Description("displayed")]
        Displayed = 0,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click
    }

    /// <summary>
    /// Popup names reported in analytics. "crediting" and "over" are separate from "end".
    /// </summary>
    public enum TournamentsPopupName
    {
        /// <summary>
        /// End is explicitly 0, which is the default for this enum, and the values after it count
        /// up in declaration order.
        /// </summary>
        [Description("end")]
        End = 0,
        [Description("info")]
        Info,
        [Description("main_popup")]
        MainPopup,
        [Description("over")]
        Over,
        [Description("tutorial_info")]
        TutorialInfo,
        [Description("personal_reward")]
        PersonalReward,
        [Description("crediting")]
        Crediting
    }
}
