/*
 * Action carried by a selection; SendValue makes SenderComponent attach the value.
 */
namespace MinigameEngine.Enums
{
    public enum SelectAction
    {
        None,
        SendIndex,
        SendValue,
        FinishRound,
        InterruptRound
    }
}
