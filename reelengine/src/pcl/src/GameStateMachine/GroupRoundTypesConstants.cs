/*
 * Round type names for collapsing groups, both shifting and plain.
 */
namespace reelengine.pcl.src.GameStateMachine
{
    public static class GroupRoundTypesConstants
    {
        public const string ShiftCollapsingGroup = "shiftCollapsingGroup";
        public const string CollapsingGroup = "collapsingGroup";
    }
}
