/*
 * Names the two kinds of user gesture, click and touch.
 */
namespace MinigameEngine.Enums
{
    public enum GestureType
    {
        Click,
        Touch
    }
}
