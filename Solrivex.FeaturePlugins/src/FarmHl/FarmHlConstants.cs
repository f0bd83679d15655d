using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.FarmHl
{
    /// <summary>
    /// Все константы фичи собраны в одном файле.
    /// </summary>
    public class FarmHlConstants
    {
        /// <summary>
        /// Имя фичи. FeatureSystem использует это имя для поиска фичи по фильтру и в других случаях, когда нужно имя 
        /// как идентификатор.
        /// </summary>
        public const string FeatureName = "FarmHl";

        /// <summary>
        /// Имя бандла ресурсов. Фичасистема использует это имя для загрузки обязательных для фичи ресурсов перед открытием
        /// самой фичи.
        /// </summary>
        public const string DownloadableBundleName = "FarmHl";
        
        /// <summary>
        /// Инициатор для PP операций
        /// </summary>
        public const string PPInitiator = "farm_headline";

        /// <summary>
        /// Тип покупки в рамках оплаты PP
        /// </summary>
        public const string PurchaseType = "farm_of_fun_hl_cash";

        /// <summary>
        /// Имя для квалификационной ставки
        /// </summary>
        public const string NameForQualifyingBet = "farmOfFun";

        /// <summary>
        /// Константы, связанные с возможностью пошеринить при получении награды
        /// </summary>
        public static class Sharing
        {
            /// <summary>
            /// Sharing values used when a farm reward is shared. Title and description are the
            /// defaults.
            /// </summary>
            public const string ObjectName = "farm";
            public const string ActionName = "win";
            public const string TitleDefault = "Ya'll ready to win too?";
            public const string DescriptionDefault = "Get started with 200 Free Spins today!";
            public const string SharingType = "farm_hl";

            /// <summary>
            /// A new SharingProps object is built on every read.
            /// </summary>
            public static SharingProps Properties => new SharingProps("sharing.farmHl");
        }

        public static class Actions
        {
            /// <summary>
            /// Flow action that opens the farm popup. Banners and inbox redirects use it.
            /// </summary>
            public const string Popup = "farmHl.popup";

            public static class Params
            {
                /// <summary>
                /// Parameter key for the farm cash amount collected from a compensation gift.
                /// </summary>
                public const string CollectedFarmCash = "farmHl.collectedFarmCash";
            }
        }
        
        public static class ClientProperties
        {
            /// <summary>
            /// Client property keys. The feature stays off unless Enabled is set to true.
            /// </summary>
            public const string Enabled = "features.farmHl.enabled";
            public const string PatchResourceUrl = "FarmHL.resourcePatchUrl";
            public const string TutorialVideoUrl = "farmHl.tutorial.videoUrl";
            
            public const string FlashingTimerPeriod = "farmHlConstants.flashingPeriod";

            public const string UnqualifiedBetToastInterval = "farmHl.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "farmHl.toasts.notMaxBet.interval";
            public const string BetToastsEnabled = "farmHl.toasts.betToastsEnabled";
			
			public const string HighlightAvailableActionsInterval = "farmHl.highlightAvailableActionsInterval";
        }

        public static class InAppActions
        {
            public const string OpenFarmHl = "open_farm_hl";
        }
        
        public static class PurchaseParams
        {
            public const string FarmCash = "farmCash";
        }
        
        public static class SceneTypes
        {
            /// <summary>
            /// Scene types that RegisterDefaultLoaders maps to scene files inside the crops
            /// archive.
            /// </summary>
            public const string Icon = "farmHl.cropIcon";
            
            public const string IconDis = "farmHl.cropIconDis";
            
            public const string Crop = "farmHl.crop";
        }

        /// <summary>
        /// Keys for values stored on the device: tutorial state, last seen cycle, and per-cycle
        /// dates for each end notification.
        /// </summary>
        public static class StoredProperties
        {
            public const string TutorialShown = "farmHl.tutorialShown";
            public const string LastSeenCycleId = "farmHl.lastSeenCycleId";
            public const string LastDayNotificationCycleDate = "farmHl.endNotificationCycleDate";
            public const string LastWeekNotificationCycleDate = "farmHl.lastWeekNotificationCycleDate";
            public const string LastDayOfWeekNotificationCycleDate = "farmHl.lastDayOfWeekNotificationCycleDate";
        }
    }
}
