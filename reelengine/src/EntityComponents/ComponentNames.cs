/*
 * String keys naming the components attached to reel entities. They cover motion and
 * interpolation, enumeration and visibility, and per-icon flags for animation, following and scene
 * loading. The string value, not the constant name, is the actual key, and several values differ
 * from their names, such as CheckIconIndex holding CheckIcon. A new constant needs a distinct
 * value: two constants with the same string would name one component, while Count would count two.
 */
using System.Linq;
using System.Reflection;

namespace ReelEngine.EntityComponents
{
    public class ComponentNames
    {
        public const string Speed = "Speed";
        public const string Position = "Position";
        public const string PositionInterpolate = "PositionInterpolate";
        public const string ReelIndex = "ReelIndex";
        public const string LineIndex = "LineIndex";
        public const string DrawableIndex = "DrawableIndex";
        public const string FinalPosition = "FinalPosition";
        public const string PositionInReel = "PositionInReel";
        public const string RelocatedFlag = "RelocatedFlag";
        public const string AccelerationInterpolate = "AccelerationInterpolate";
        public const string BrakingInterpolate = "BrakingInterpolate";
        public const string BrakingCalculationInfo = "BrakingCalculationInfo";
        public const string BeforeStarting = "BeforeStarting";
        public const string AfterBraking = "AfterBraking";
        public const string ProcessAnimation = "ProcessAnimation";
        public const string DrawAnimation = "DrawAnimation";
        public const string KeepLastAnimationFrame = "KeepLastAnimationFrame";

        public const string EnumerationIndex = "EnumerationIndex";
        public const string CalculationReadyFlag = "CalculationReady";
        public const string Visible = "Visible";
        public const string FinalEnumerationIndex = "FinalEnumerationIndex";

        public const string MaxSpeed = "MaxSpeed";


        public const string BouncingPosition = "BouncingPosition";
        public const string ShowStaticAnimation = "ShowStaticAnimation";
        public const string AnimIconFunction = "AnimIconFunction";
        public const string FreeFallingIcon = "FreeFallingIcon";
        public const string ToRemoveIndex = "ToRemoveIndex";
        public const string CheckIconIndex = "CheckIcon";
        public const string SubstituteIcon = "SubstituteIcon";
        public const string ShiftMarker = "ShiftIcon";
        public const string DisableBlureIconIndex = "DisableBlureIconIndex";
        public const string SingleSpinningIndex = "SingleSpinningIndex";
        public const string AlwaysSingleSpinning = "AlwaysSingleSpinning";
        public const string TopLayerIcon = "TopLayerIcon";
        public const string IconNode = "IconNode";
        public const string LoadSingleScene = "LoadSingleScene";
        public const string UnloadSingleScene = "UnloadSingleScene";
        public const string IconValue = "IconValue";
        public const string NeedUpdate = "NeedUpdate";
        public const string StickyIcon = "StickyIcon";
        public const string SkipStopbehavior = "SkipStopbehavior";
        public const string FollowIcon = "FollowIcon";
        public const string FollowDirection = "FollowDirection";
        public const string FollowInactive = "FollowInactive";
        public const string IgnoreAnimatedIcons = "IgnoreAnimatedIcons";


        /// <summary>
        /// Counts the const fields by reflection: literal fields that are not readonly. Each new
        /// constant raises the count by one with no further edits, and the reflection runs on every
        /// read.
        /// </summary>
        public static int Count => typeof(ComponentNames).GetRuntimeFields().Count(x => x.IsLiteral && !x.IsInitOnly);
    }
}
