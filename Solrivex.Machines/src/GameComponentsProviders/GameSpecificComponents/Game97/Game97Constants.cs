/*
 * Names shared by the Game97 providers: special symbol group types matched against spin responses,
 * scene paths, node ids, scene and animation states, and fixed durations and counts.
 * Game97IconTextProvider reads the present group, gift scene, text node, state and scene path
 * values.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    public class Game97Constants
    {
        /// <summary>
        /// Matched against a special symbol group's Type to pick out present symbols.
        /// </summary>
        public const string PresentFeatureGroup = "SymbolAmount";
        public const string CollectSymbolsCountGroup = "SymbolCount";
        public const string SymbolCountOverLimitGroup = "SymbolCountOverLimit";
        public const string PresentIconAnimState = "anim";
        public const int MaxProgressiveCollectCount = 100;
        public const int ProgressiveStepsCount = 50;
        public const string ProgressiveHolderId = "santa";

        public const string DestinationHolderName = "feature_holder";

        public const string ActionBitmapTextNodeId = "freespin_action_text";
        /// <summary>
        /// Duration value for a text interpolation action.
        /// </summary>
        public const int InterpolateTextActionDuration = 2000;
        public const string PresentsIconValueScenePath = "slot/icons/gift_fs.scene";
        public const string GiftNumberSceneName = "gift_fs.scene";
        public const string PresentsValueTextNodeId = "fs_txt";
        public const string DefaultNumberSceneStateName = "empty";
        public const string ShowNumberSceneStateName = "show";
        public const string JackpotWinPositionsGroup = "PayingSpecSymbol";
    }
}
