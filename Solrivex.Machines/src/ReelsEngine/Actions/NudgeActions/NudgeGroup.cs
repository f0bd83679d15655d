/*
 * Holds one nudge instruction: which reel moves, in which direction, and by how many symbol steps.
 * All three values are fixed at construction.
 */
namespace Solrivex.Machines.Slots.ReelsEngine.Actions.NudgeActions
{
    public class NudgeGroup
    {
        public NudgeDirection NudgeDirection { get; }
        public int NudgeCount { get; }
        public int NudgeReel { get; }

        public NudgeGroup(NudgeDirection nudgeDirection, int nudgeReel, int nudgeCount)
        {
            NudgeReel = nudgeReel;
            NudgeDirection = nudgeDirection;
            NudgeCount = nudgeCount;
        }
    }
}
