namespace MinigameEngine.Messaging
{
    /// <summary>
    /// Base class of messages got to bonus MiniGame client side engine
    /// </summary>
    public class BonusMessage
    {
    
    }
}
