/*
 * String keys for free-spin handling. Group names cover free, purchased, respin, frozen and gift
 * spins. Event names cover started, finished, added, collapsing added and group switched.
 */
namespace reelengine.pcl.src.GameStateMachine
{
    public static class FreeSpinsInfoConstants
    {
		public const string FreeFreeSpinsGroupName = "free";
		public const string PurchasedFreeSpinsGroupName = "purchased";
		public const string FreeRespinSpinsGroupName = "freeRespin";
		public const string FreeFrozenSpinsGroupName = "freeFrozen";
		public const string FreeBaseGiftSpinsGroupName = "baseGiftSpin";
		public const string FreeFreeGiftSpinsGroupName = "freeGiftSpin";
		public const string FreeFreeGiftSpinsRestore = "restore";

        public const string FreeSpinsStarted = "started";
        public const string FreeSpinsFinished = "finished";
        public const string FreeGiftSpinsStarted = "freeGiftStarted";
        public const string FreeSpinsGroupSwitched = "groupSwitched";
        public const string FreeSpinsAdded = "added";
        public const string FreeSpinsCollapsingAdded = "collapsingAdded";
    }
}
