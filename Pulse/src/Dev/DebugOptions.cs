/*
 * Global static switches for debug drawing and for disabling effect programs or batch state, plus
 * a target object.
 */
namespace Pulse.Dev;

public static class DebugOptions
{
    public static bool DrawBounds;
    public static bool DrawTouchArea;
    public static bool DisableEffectProgram;
    public static bool DisableBatchState;
    public static object TargetObject;
    public static bool MarkTransformedSprites;
    public static bool MarkTransformedText;
}
