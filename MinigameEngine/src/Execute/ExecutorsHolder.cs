/*
 * Routes an incoming round message to one linked state registered for its type and plays it. One
 * ExecuteHelper, built over the root entity followed by the shared resources, is reused for every
 * message. Each message gets a fresh MessageContext that pairs it with the shared bonus context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MetroLog;
using MinigameEngine.Execute.Executors;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute
{
    public class ExecutorsHolder : IExecutorsHolder
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: ExecutorsHolder");
        private readonly BonusContext _bonusContext;
        private readonly List<LinkedState> _states;
        private readonly ExecuteHelper _executeHelper;

        public ExecutorsHolder(IResourceEntity root, List<IResourceEntity> sharedResources, List<LinkedState> states, BonusContext bonusContext)
        {
            _states = states;
            _bonusContext = bonusContext;
            // Root comes first, so its elements win lookups over those of the shared resources.
            var allEntities = new List<IResourceEntity> { root };
            allEntities.AddRange(sharedResources);
            _executeHelper = new ExecuteHelper(allEntities);
        }

        public Task Execute(RoundMessage message, CancellationToken token)
        {
            if (_states != null)
            {
                var messageContext = new MessageContext(message, _bonusContext);
                // A state whose condition accepts the message is preferred. Only if none does is
                // the first unconditioned state of that type used.
                var linkedState = _states.FirstOrDefault(state => 
								state.MessageType == message.Type && 
								state.Condition != null && 
								state.Condition.Check(messageContext));
                if (linkedState == null)
                {
                    linkedState = _states.FirstOrDefault(state => 
										state.MessageType == message.Type && 
										state.Condition == null);
                }
                if (linkedState != null)
                {
                    Log.Trace("Execute Message: {0}", linkedState.MessageType);
                    return linkedState.Play(messageContext, _executeHelper, token);
                }
            }
            // With no states or no match, a completed task is returned, so callers can always
            // await the result.
            return Task.FromResult<object>(null);
        }
    }
}
