/*
 * The two trigger kinds for disabling touch: Auto or Attempts.
 */
namespace MinigameEngine.Enums
{
    public enum DisableTouchTrigger
    {
        Auto,

        Attempts
    }
}
