/*
 * Turns a flow action description into an action by trying three sources in order: a builder
 * delegate on the description, a registered action type resolved from the Autofac scope, then a
 * registered nested builder. A description matched by none of them produces a logged warning and
 * null.
 */
using Autofac;

using Solrivex.Common.Flows;

using MetroLog;

namespace Solrivex.Lobby.Flow
{
    public class FlowActionBuilder : IFlowActionBuilder
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FlowActionBuilder>();

        private readonly ILifetimeScope _scope;
        private readonly FlowActionBuilderConfiguration _config;

        public FlowActionBuilder(ILifetimeScope scope, FlowActionBuilderConfiguration config)
        {
            _scope = scope;
            _config = config;
        }

        public IFlowAction BuildAction(FlowActionDescription actionDescription, FlowContext flowContext)
        {
            Log.Info("Building action " + actionDescription);
            // A per-description delegate takes priority over any type registered under the same
            // name.
            if (actionDescription.ActionBuilder != null)
            {
                return actionDescription.ActionBuilder(flowContext, actionDescription);
            }

            if (_config.ActionTypes.ContainsKey(actionDescription.Type))
            {
                return CreateActionByType(_config.ActionTypes[actionDescription.Type], actionDescription, flowContext);
            }

            if (_config.TypeBuilders.ContainsKey(actionDescription.Type))
            {
                var builder = CreateActionBuilder(_config.TypeBuilders[actionDescription.Type]);
                return builder.BuildAction(actionDescription, flowContext);
            }

            Log.Warn("Unsupported action description " + actionDescription);
            // Callers receive null for unknown types, so they must handle it.
            return null;
        }

        private IFlowActionBuilder CreateActionBuilder(System.Type type)
        {
            return (IFlowActionBuilder) _scope.Resolve(type);
        }

        private IFlowAction CreateActionByType(
            System.Type actionType, FlowActionDescription actionDescription, FlowContext flowContext)
        {
            // The description and flow context are passed as typed parameters, so action
            // constructors can take them alongside services from the scope, as CompensationAction
            // does with FlowContext.
            return (IFlowAction) _scope.Resolve(
                actionType,
                new TypedParameter(typeof (FlowActionDescription), actionDescription),
                new TypedParameter(typeof (FlowContext), flowContext));
        }
    }
}
