/*
 * Registers scene loaders that turn a pair of scene type and item type into a scene file name
 * inside the single archive Popups/BoostersItems.zip. Each item gets two entries: "universal_item"
 * maps to a name ending in _universal_item.scene and "universal_item_cut" to one ending in
 * _separate_item.scene. BingoMagnit is registered under both its first label and its description,
 * and its description entries build the file name from that first label, so both keys lead to the
 * same file. Every other item is keyed by its description, or by the literal "minigame", and is
 * named after the itemType the generator receives.
 */
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.BoosterItems
{
    public class BoosterItemsFeature : FeatureBase
    {
        /// <summary>
        /// Every loader below reads from this one archive, so renaming or splitting it affects all
        /// booster item scenes at once.
        /// </summary>
        private const string ItemsResourcePath = "Popups/BoostersItems.zip";
        public override string Name => "BoosterItems";

        /// <summary>
        /// Registers default loaders in resources system.
        /// </summary>
        /// <param name="config">Loaders configuration interface.</param>
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Keeps the loaders that FeatureBase registers; the entries below are added on top of
            // them.
            base.RegisterDefaultLoaders(config);
            // Keyed by BingoMagnit's first label; the file name is built from the itemType the
            // generator is called with.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", EnumEx.GetLabels(CurrencyType.BingoMagnit)[0]),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_universal_item.scene");

            // Keyed by BingoMagnit's description, but the file name ignores itemType and always
            // uses the first label, so a request by description loads the same scene as the label
            // key above.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", EnumEx.GetDescription(CurrencyType.BingoMagnit)),
                ItemsResourcePath, (sceneType, itemType) => $"{EnumEx.GetLabels(CurrencyType.BingoMagnit)[0]}_universal_item.scene");

            // Cut variant of the label key: same naming rule, with the _separate_item.scene
            // suffix.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", EnumEx.GetLabels(CurrencyType.BingoMagnit)[0]),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_separate_item.scene");

            // Cut variant of the description key, again pinned to the first label so both
            // BingoMagnit keys share one file.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", EnumEx.GetDescription(CurrencyType.BingoMagnit)),
                ItemsResourcePath, (sceneType, itemType) => $"{EnumEx.GetLabels(CurrencyType.BingoMagnit)[0]}_separate_item.scene");


            // From here on each currency is keyed only by its description, and both of its files
            // are named after the itemType the generator receives rather than a fixed label.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", EnumEx.GetDescription(CurrencyType.DaubPowerUp2)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_universal_item.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", EnumEx.GetDescription(CurrencyType.DaubPowerUp2)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_separate_item.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", EnumEx.GetDescription(CurrencyType.DaubPowerUp3)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_universal_item.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", EnumEx.GetDescription(CurrencyType.DaubPowerUp3)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_separate_item.scene");


            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", EnumEx.GetDescription(CurrencyType.DaubPowerUp4)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_universal_item.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", EnumEx.GetDescription(CurrencyType.DaubPowerUp4)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_separate_item.scene");


            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", EnumEx.GetDescription(CurrencyType.Caret)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_universal_item.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", EnumEx.GetDescription(CurrencyType.Caret)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_separate_item.scene");


            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", EnumEx.GetDescription(CurrencyType.Blaster)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_universal_item.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", EnumEx.GetDescription(CurrencyType.Blaster)),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_separate_item.scene");


            // A plain string key rather than a currency; for an itemType of "minigame" this yields
            // minigame_universal_item.scene.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", "minigame"),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_universal_item.scene");

            // Matching cut entry, yielding minigame_separate_item.scene for an itemType of
            // "minigame".
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item_cut", "minigame"),
                ItemsResourcePath, (sceneType, itemType) => $"{itemType}_separate_item.scene");
        }
    }
}
