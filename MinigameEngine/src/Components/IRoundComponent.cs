/*
 * Contract for round components: source entities, a name, message processing, lifecycle hooks and
 * named method execution.
 */
namespace MinigameEngine.Components
{
    using System.Collections.Generic;
    using Execute;
    using Messaging;
    using Resources;

    public interface IRoundComponent
    {
        List<IResourceEntity> Source { get; }
        
        string Name { get; }

        void ProcessMessage(RoundMessage message);

        void Init();

        void Deinit();

        void Execute(string method, IMessageContext context, Dictionary<string, string> args);
    }
}
