/*
 * Default uses RandomEnumerator; UniqueSequence uses UniqueEnumerator and publishes unused items.
 */
namespace MinigameEngine.Enums
{
    public enum RandomGeneratorType
    {
        Default,

        UniqueSequence
    }
}
