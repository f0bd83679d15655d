/*
 * Gives executors the current message and a way to resolve values.
 */
namespace MinigameEngine.Execute
{
    using System.Collections.Generic;
    using Messaging;

    public interface IMessageContext
    {
        List<string> Resolve(string value);

        RoundMessage Message { get; }
    }
}
