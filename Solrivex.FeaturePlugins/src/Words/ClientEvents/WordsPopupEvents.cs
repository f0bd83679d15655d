/*
 * Pairs a popup identity with what happened to it, which are the two arguments of
 * IWordsClientEvents.PopupEvent.
 */
namespace Solrivex.FeaturePlugins.Words.ClientEvents
{
    using Shared.Utils;

    /// <summary>
    /// Labels do not always follow member names: MainPopup is "popup", so code that needs the text
    /// must read the Description instead of converting the member name.
    /// </summary>
    public enum WordsPopupName
    {
        [Description("popup")]
        MainPopup,

        [Description("win")]
        Win,

        [Description("end")]
        End,

        [Description("sure")]
        Sure,

        [Description("info")]
        Info,

        [Description("jackpot")]
        Jackpot,

        [Description("jackpot_prize")]
        JackpotPrize,

        [Description("prize")]
        Prize,

        [Description("complete")]
        Complete,

        [Description("new_round")]
        NewRound,

        [Description("out_of_spades")]
        OutOfSpades,

        [Description("restart")]
        Restart,

        [Description("grand_prize")]
        GrandPrize,

        [Description("words")]
        Words,

        [Description("collection")]
        Collection,

        [Description("word_prize")]
        WordPrize,

        [Description("gift_prize")]
        GiftPrize,

        [Description("board_prize")]
        BoardPrize,

        [Description("duplicate_prize")]
        DuplicatePrize,

        [Description("personal_offer")]
        PersonalOffer,

        [Description("play_again")]
        PlayAgain,
    }

    /// <summary>
    /// These four outcomes are shared by every popup name. The enum does not limit which outcome
    /// fits which popup, so Buy can be paired with Info, for example.
    /// </summary>
    public enum WordsPopupEventValue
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
}
