/*
 * Flags telling whether a module permits spin, stop and win-line actions.
 */
using Pulse;
using ReelEngine.GameComponents;

namespace reelengine.pcl.DefaultGame.GameComponents
{
    public interface IModuleActionChecker
    {
        bool IsSpinAllowed { get; }
        bool IsStopAllowed { get; }
        bool IsWinLinesAllowed { get; }
    }
}
