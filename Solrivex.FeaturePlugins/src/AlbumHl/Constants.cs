/*
 * Gathers the fixed strings and numbers that one headline album feature keys on: its name,
 * purchase and card type, handler priorities, the downloadable bundle and folder, stored flag
 * keys, tutorial steps, client setting keys, actions and in-app actions. It also holds two enums,
 * one for pack kinds and one for scratch-card wins. Every value is a const or an enum member, so
 * it is fixed at compile time and copied into the code that reads it.
 */
namespace Solrivex.FeaturePlugins.AlbumHl
{
    public static class AlbumHlV6Constants
    {
        public const string FeatureName = "AlbumV6";

        public const string ScratchCardType = "wild";

        public const string PurchaseType = "album_hl_packs";

        /// <summary>
        /// The three handler priorities all have the value 10, so this number alone ranks none of
        /// these handlers above another.
        /// </summary>
        public const int AfterPurchaseHandlerPriority = 10;

        public const int AfterCompensationHandlerPriority = 10;
       
        public const int LevelUpHandlerPriority = 10;

        /// <summary>
        /// DownloadableBundleName and ResourceFolder hold the same string, which differs from
        /// FeatureName, and changing one of them does not change the others.
        /// </summary>
        public const string DownloadableBundleName = "AlbumHLV7";
        
        public const string ResourceFolder = "AlbumHLV7";

        public static class StoredProperties
        {
            public const string TutorialShown = "albumV6.tutorialShown";
            public const string DuplicateBalanceMovedSeen = "albumV6.duplicateBalanceMovedSeen";
        }

        public static class TutorialSteps
        {
            public const string FirstPackStep = "firstPackStep";
            public const string SecondPackStep = "secondPackStep";
            public const string DuplicateShopStep = "duplicateShopStep";
        }

        /// <summary>
        /// These keys do not share one prefix: some start with features., others with
        /// albumHeadline. or AlbumHLV7., so each one must be matched exactly as written.
        /// </summary>
        public static class ClientProperties
        {
            public const string Enabled = "features.albumV6.enabled";
            public const string PatchResourceUrl = "AlbumHLV7.resourcePatchUrl";
            public const string TutorialEnabled = "features.albumHeadline.tutorial.enabled";
            public const string ShowTimer = "albumHeadline.showTimer";
            public const string BeforeEndToastSeconds = "albumHeadline.beforeEndToast.seconds";
            public const string UnqualifiedBetToastInterval = "albumHeadline.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "albumHeadline.toasts.notMaxBet.interval";
            public const string BetToastsEnabled = "albumHeadline.toasts.betToastsEnabled";
            public const string XPacksAvailableMin = "albumHeadline.toasts.xPacksAvailable.min";
            public const string XPacksAvailableInterval = "albumHeadline.toasts.xPacksAvailable.interval";
            public const string SequentialPacksCollectIntervalMs = "albumHeadline.sequentialPacksCollectIntervalMs";

            public static class Tutorial
            {
                public const string StepDuration = "albumHeadline.tutorial.stepDuration";
            }
        }

        public static class Actions
        {
            public const string Popup = "albumV6.popup";
            public const string UseJoker = "albumV6.useJoker";
        }

        public static class InAppActions
        {
            public const string OpenAlbum = "open_album";
        }
    }

    /// <summary>
    /// Members are numbered 0 to 4 in order, and each carries a Description text such as PACK_1, so
    /// inserting a member shifts the numbers of later members but not their texts.
    /// </summary>
    public enum AlbumV6PackType
    {
        [Shared.Utils.Description("PACK_1")]
        Pack1,
        [Shared.Utils.Description("PACK_2")]
        Pack2,
        [Shared.Utils.Description("PACK_3")]
        Pack3,
        [Shared.Utils.Description("PACK_4")]
        Pack4,
        [Shared.Utils.Description("PACK_5")]
        Pack5
    }

    /// <summary>
    /// Here the Description texts differ from the member names: Pack carries CARD_PACK, and MiniJp,
    /// MajorJp and GrandJp carry MINOR, MAJOR and GRAND, so a lookup by text will not match the
    /// names.
    /// </summary>
    public enum AlbumV6ScratchWinType
    {
        [Shared.Utils.Description("COINS")]
        Coins,
        [Shared.Utils.Description("CARD_PACK")]
        Pack,
        [Shared.Utils.Description("MINOR")]
        MiniJp,
        [Shared.Utils.Description("MAJOR")]
        MajorJp,
        [Shared.Utils.Description("GRAND")]
        GrandJp
    }
}
