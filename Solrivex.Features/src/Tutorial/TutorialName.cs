/*
 * Names each tutorial, with a Description string equal to its member name, e.g. BetTutorial as
 * "BetTutorial".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Tutorial
{
    /// <summary>
    /// Since each string copies the member name, renaming a member without its attribute changes
    /// the enum name but leaves the string as it was, so the two drift apart.
    /// </summary>
    public enum TutorialName
    {
        [Description("BetTutorial")]
        BetTutorial,
        [Description("BuyInGameTutorial")]
        BuyInGameTutorial,
        [Description("BuyTutorial")]
        BuyTutorial,
        [Description("InboxTutorial")]
        InboxTutorial,
        [Description("LobbyBtnTutorial")]
        LobbyBtnTutorial,
        [Description("TreasureTutorial")]
        TreasureTutorial,
        [Description("SpinTutorial")]
        SpinTutorial,
        [Description("XPTutorial")]
        XPTutorial,
        [Description("LobbyTutorial")]
        LobbyTutorial,
        [Description("AvatarTutorial")]
        AvatarTutorial,
        [Description("GwheelsTutorial")]
        GwheelsTutorial,
        [Description("BannerTutorial")]
        BannerTutorial,
        [Description("HourlyTooltipTutorial")]
        HourlyTooltipTutorial
    }
}
