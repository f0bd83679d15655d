/*
 * Auto draws values on round messages; Manual draws only through Next.
 */
namespace MinigameEngine.Enums
{
    public enum RandomGeneratorMode
    {
        Auto,

        Manual
    }
}
