/*
 * Vertical direction of a nudge; Down is zero and thus the default.
 */
namespace Solrivex.Machines.Slots.ReelsEngine.Actions.NudgeActions
{
    public enum NudgeDirection
    {
        Down,
        Up,
    }
}
