/*
 * Banner click values, tagged in camelCase as "infoClicked" and "playClicked".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents
{
    public enum GoldAdventureBannerEventValue
    {
        [Description("infoClicked")] InfoClicked,

        [Description("playClicked")] PlayClicked
    }
}
