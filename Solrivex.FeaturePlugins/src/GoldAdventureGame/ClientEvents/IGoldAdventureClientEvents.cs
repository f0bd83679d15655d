/*
 * Defines the analytics values that the gold adventure feature reports and the interface that
 * sends them. Each enum member carries a Description string, and that string is the value sent for
 * the event. A caller picks a member and passes it to the interface method for the matching screen
 * element. The popup value enum is shared by several popup methods.
 */
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.Shared.Utils;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents
{
    /// <summary>
    /// Description strings are sent as the analytics values for these popups.
    /// </summary>
    public enum GoldAdventureGamePopupValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("start_sharing")]
        StartSharing
    }

    /// <summary>
    /// Slot panel states reported through SlotPanel; most members come in opposite pairs, such as
    /// Displayed and Hidden.
    /// </summary>
    public enum GoldAdventureSlotPanelEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("hidden")]
        Hidden,

        [Description("disabled")]
        Disabled,

        [Description("enabled")]
        Enabled,

        [Description("minimized")]
        Minimized,

        [Description("maximized")]
        Maximized,

        /// <summary>
        /// These two values are camelCase strings, unlike the snake_case values in other features'
        /// events.
        /// </summary>
        [Description("playClicked")]
        PlayClicked,

        [Description("arrowClicked")]
        ArrowClicked
    }

    /// <summary>
    /// Values reported through SlotPanelTooltip; all use camelCase strings, like the two click
    /// values of the slot panel enum.
    /// </summary>
    public enum GoldAdventureSlotPanelTooltipEventValue
    {
        [Description("notQualifyingBet")]
        NotQualifyingBet,

        [Description("notMaxBet")]
        NotMaxBet,

        [Description("spinToGetTurns")]
        SpinToGetTurns,

        [Description("goodLuck")]
        GoodLuck,

        [Description("timeAboutToEnd")]
        TimeAboutToEnd,

        [Description("takeYourTurn")]
        TakeYourTurn
    }

    public interface IGoldAdventureGameClientEvents
    {
        void Banner(GoldAdventureBannerEventValue value);
        /// <summary>
        /// The five popup methods share one value enum, so only the method called tells which popup
        /// an event is about.
        /// </summary>
        void CompeteRoundPopup(GoldAdventureGamePopupValue value);
        void CompeteAdventurePopup(GoldAdventureGamePopupValue value);
        void InfoPopup(GoldAdventureGamePopupValue value);
        void EndCrmPopup(GoldAdventureGamePopupValue value);
        void EndPrizeSpinPopup(GoldAdventureGamePopupValue value);
        void GameBoard(GoldAdventureGameBoardEventValue value);
        void SlotPanel(GoldAdventureSlotPanelEventValue value);
        void SlotPanelTooltip(GoldAdventureSlotPanelTooltipEventValue value);
    }
}
