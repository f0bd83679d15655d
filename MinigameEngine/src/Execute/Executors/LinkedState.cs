/*
 * Groups child executors under a message type and an optional condition read from configuration,
 * and plays the children one after another. Each child is awaited before the next starts.
 * Cancellation is checked between children, so a cancelled token stops the chain with an
 * exception.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Configuration;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute.Executors
{
    public class LinkedState : IExecuteData
    {
        public LinkedState(RoundMessageType messageType, ConditionConfiguration condition, IEnumerable<IExecuteData> executors)
        {
            MessageType = messageType;
            Condition = condition;
            _executors = executors;
        }

        /// <summary>
        /// MessageType defaults to Start, and Condition stays null when the key is absent. Children
        /// are built through ExecuteDataFactory from the ExecuteData list.
        /// </summary>
        public LinkedState(Dictionary<string, object> json)
            : this(
                json.GetValue(ConfigConstants.MessageType, RoundMessageType.Start),
                json.ContainsKey(ConfigConstants.Condition) ? new ConditionConfiguration(json.GetDict(ConfigConstants.Condition)) : null,
                json.GetValue<IEnumerable<object>>(ConfigConstants.ExecuteData, null).Select(x => ExecuteDataFactory.Create(x as Dictionary<string, object>)))
        { }

        public RoundMessageType MessageType { get; private set; }
        public ConditionConfiguration Condition { get; private set; }

        /// <summary>
        /// When built from configuration this is a deferred LINQ query, so each Play enumeration
        /// creates the child executors anew through the factory.
        /// </summary>
        private readonly IEnumerable<IExecuteData> _executors;

        public async Task Play(IMessageContext context, ExecuteHelper helper, CancellationToken token)
        {
            foreach (var executor in _executors)
            {
                await executor.Play(context, helper, token);
                token.ThrowIfCancellationRequested();
            }
        }
    }
}
