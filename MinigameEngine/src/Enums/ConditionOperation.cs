/*
 * Names the comparison operations that a condition can apply.
 */
namespace MinigameEngine.Enums
{
    public enum ConditionOperation
    {
        Equality,

        Inequality,

        Contains,

        Belongs,

        IsAny,

        IsEmpty
    }
}
