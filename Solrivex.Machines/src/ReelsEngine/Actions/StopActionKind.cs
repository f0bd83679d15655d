/*
 * Kinds of reel stop action: regular, with anticipation, or for wide icons.
 */
namespace Solrivex.Machines.Slots.ReelsEngine.Actions
{
    public enum StopActionKind
    {
        RegularStopAction,
        StopWithAnticipationAction,
        WideIconsStopAction,
    }
}
