/*
 * Game board events. Info and Spin are tagged "infoClicked" and "spinClicked", so their strings
 * differ from the member names.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents
{
    public enum GoldAdventureGameBoardEventValue
    {
        [Description("displayed")] Displayed,

        [Description("closed")] Closed,

        [Description("infoClicked")] Info,

        [Description("spinClicked")] Spin,

        [Description("tutorial")] Tutorial,
    }
}
