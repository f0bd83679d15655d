/*
 * Shared base for flow actions that turn a selection of in-app messages into one InAppAction each.
 * A subclass supplies GetInAppMessages, and BuildActions drops messages the message manager says
 * cannot be shown. Execute enumerates the built actions into ProducedActions. When in-apps are
 * disabled by client property, a single EmptyFlowAction is produced instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Actions
{
    public abstract class InAppBuildingActionBase : IFlowAction, IBuilderAction
    {
        protected abstract IEnumerable<InAppMessageDTO> GetInAppMessages(FlowActionDescription actionDescription);
        
        private readonly FlowActionDescription _description;
        private readonly FlowContext _flowContext;
        private readonly ILifetimeScope _scope;
        private readonly IClientProperties _clientProperties;
        private readonly IInAppManager _inAppManager;
        private readonly IInAppMessageManager _inAppMessageManager;

        private readonly List<IFlowAction> _producedActions = new List<IFlowAction>();

        public InAppBuildingActionBase(FlowActionDescription description, FlowContext flowContext,
            ILifetimeScope scope, IClientProperties clientProperties, IInAppManager inAppManager)
        {
            _description = description;
            _flowContext = flowContext;
            _scope = scope;
            _clientProperties = clientProperties;
            _inAppManager = inAppManager;
            // The message manager is resolved from the scope while this object is being
            // constructed, not passed in.
            _inAppMessageManager = _scope.Resolve<IInAppMessageManager>();
        }

        public List<IFlowAction> ProducedActions => _producedActions;

        protected IInAppManager Manager => _inAppManager;

        public Task Execute(IExecutionEnvironment environment)
        {
            // BuildActions is lazy, so selection and filtering happen here. Each further Execute
            // call appends another full set to the same list.
            _producedActions.AddRange(BuildActions(_description, _flowContext));
            return Task.FromResult(VoidType.Value);
        }

        public IEnumerable<IFlowAction> BuildActions(FlowActionDescription actionDescription, FlowContext flowContext)
        {
            // Disabling still yields one EmptyFlowAction, so ProducedActions is never empty in
            // that case.
            if (!_clientProperties.Get("features.inapps.enabled", true))
            {
                yield return new EmptyFlowAction();
                yield break;
            }
            // The subclass's selection runs first, and InAppCanBeShown is then applied to each
            // message as it is enumerated.
            var messages = GetInAppMessages(_description).Where(_inAppMessageManager.InAppCanBeShown);
            foreach (var inAppMessage in messages)
            {
                yield return CreateInAppAction(actionDescription, inAppMessage, flowContext);
            }
        }

        private InAppAction CreateInAppAction(FlowActionDescription actionDescription, InAppMessageDTO inAppMessage, FlowContext flowContext)
        {
            // Supplying the message, description and context as typed parameters lets the
            // container use InAppAction's message-taking constructor. The remaining services come
            // from the scope.
            var inappAction = _scope.Resolve<InAppAction>(
                new TypedParameter(typeof(InAppMessageDTO), inAppMessage),
                new TypedParameter(typeof(FlowActionDescription), actionDescription),
                new TypedParameter(typeof(FlowContext), flowContext));
            return inappAction;
        }
    }
}
