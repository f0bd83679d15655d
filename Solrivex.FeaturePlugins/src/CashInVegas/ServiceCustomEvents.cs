/*
 * Defines the cash in vegas step and chip kinds, then, in a second namespace, the enums passed to
 * ICashInVegasClientEvents. The using directive at the top serves both namespaces, and every
 * member carries a Description text.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CashInVegas
{
    public enum StepType
    {
        [Description("step")]
        Step,
        [Description("station")]
        Station
    }

    /// <summary>
    /// Members are numbered 0 to 4 while their texts run from CHIP_1 to CHIP_5, so each number is
    /// one less than the digit in its text; for example, Chip3 is 2 and its text is CHIP_3.
    /// </summary>
    public enum ChipType{
        [Description("CHIP_1")]
        Chip1,
        [Description("CHIP_2")]
        Chip2,
        [Description("CHIP_3")]
        Chip3,
        [Description("CHIP_4")]
        Chip4,
        [Description("CHIP_5")]
        Chip5
    }
}

namespace Solrivex.FeaturePlugins.CashInVegas.ClientEvents
{
    public enum CashInVegasMapEventValue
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
        [Description("showShop")]
        ShowShop,
        [Description("buy")]
        Buy,
        [Description("mystery_chip_anim")]
        MysteryChipAnim
    }

    public enum CashInVegasStepRewardEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("collected")]
        Collected,
    }

    /// <summary>
    /// Station and grand prize rewards both add StartSharing, which step rewards do not have.
    /// </summary>
    public enum CashInVegasStationRewardEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("collected")]
        Collected,
        [Description("start_sharing")]
        StartSharing
    }

    public enum CashInVegasGrandPrizeRewardEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("collected")]
        Collected,
        [Description("start_sharing")]
        StartSharing
    }

    /// <summary>
    /// Unlike AlbumV6PanelEventValue, this panel enum has EndingToast but no BeforeEndToast.
    /// </summary>
    public enum CashInVegasPanelEventValue
    {
        [Description("collapsed")]
        Collapsed,
        [Description("expanded")]
        Expanded,
        [Description("ending_toast")]
        EndingToast,
        [Description("clicked")]
        Clicked,
    }

    public enum CashInVegasMysteryChipEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("collected")]
        Collected
    }

    /// <summary>
    /// The two challenge popup enums match their candyland magic counterparts member for member and
    /// text for text.
    /// </summary>
    public enum CashInVegasStartChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed
    }

    public enum CashInVegasRewardChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed
    }
}
