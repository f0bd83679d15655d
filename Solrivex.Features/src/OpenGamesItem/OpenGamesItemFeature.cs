/*
 * Declares the "OpenGamesItem" feature. Purchases with extra type "open_games" and compensations
 * in currency "open_games" both run InitLobbyArenaOperation. The default loader for item type
 * "open_games" comes from the Popups/OpenGamesItems.zip resource by naming convention.
 */
using System;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Login.Initialization;

namespace Solrivex.Features.OpenGamesItem
{
    public class OpenGamesItemFeature : FeatureBase
    {
        public const string ItemsResourcesPath = "Popups/OpenGamesItems.zip";

        public override string Name => "OpenGamesItem";

        /// <summary>
        /// Expression-bodied, so each read builds a new config; CompensationUpdateConfig below is
        /// created once per feature instance.
        /// </summary>
        public override PurchaseUpdateConfig PurchaseUpdateConfig => new PurchaseUpdateConfig
        {
            FeatureExtraType = "open_games",
            SyncUpdate = true,
            UpdateOperation = typeof(InitLobbyArenaOperation)
        };

        public override Type CustomItemParameterHelper => typeof(OpenGamesCustomItemParameterHelper);

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Loads scenes for the "open_games" item type from the zip path above, using the
            // naming-convention loader.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType("open_games"), ItemsResourcesPath);
        }

        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = "open_games",
            UpdateOperation = typeof(InitLobbyArenaOperation)
        };
    }
}
