/*
 * Turns a flow action description into a LogPoTriggerAction: the description's SubType is parsed
 * as a TriggerType, and the action is resolved from the Autofac scope with the parsed trigger, the
 * description, the flow context and the description's Params as typed constructor arguments.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Features.PersonalOffers.Actions;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.Builders
{
    public class LogPoTriggerActionBuilder : IFlowActionBuilder
    {
        private readonly ILifetimeScope _scope;

        public LogPoTriggerActionBuilder(ILifetimeScope scope)
        {
            _scope = scope;
        }

        public IFlowAction BuildAction(FlowActionDescription actionDescription, FlowContext flowContext)
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric strings, even ones
            // that match no defined TriggerType member.
            if (System.Enum.TryParse(actionDescription.SubType, out TriggerType triggerType))
            {
                return _scope.Resolve<LogPoTriggerAction>(new TypedParameter(typeof(TriggerType), triggerType),
                    new TypedParameter(typeof(FlowActionDescription), actionDescription),
                    new TypedParameter(typeof(FlowContext), flowContext),
                    new TypedParameter(typeof(IDictionary<string, object>), actionDescription.Params));
            }
            // A null or unparseable SubType gives a null action instead of an exception, so
            // callers must handle null.
            return null;
        }
    }
}
