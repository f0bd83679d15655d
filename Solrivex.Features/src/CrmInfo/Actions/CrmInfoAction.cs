/*
 * Expands into a chain of CRM info actions for the flow. It clears the session marker left by the
 * end action and lists four fixed info actions. It then appends each feature's CrmInfoAction
 * description in factory order and puts crmInfoEnd.action last. Every description is built into an
 * action with the same flow context and exposed through ProducedActions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.Features.CrmInfo.Actions
{
    [FlowAction("crmInfo.action")]
    public class CrmInfoAction : IFlowAction, IBuilderAction
    {
        private readonly FlowContext _flowContext;
        private readonly IFlowActionBuilder _actionBuilder;

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFeatureFactory _featureFactory;

        public CrmInfoAction(FlowContext flowContext, 
            IFlowActionBuilder actionBuilder, 
            IUserInfoHolder userInfoHolder,
            IFeatureFactory featureFactory)
        {
            _flowContext = flowContext;
            _actionBuilder = actionBuilder;
            _userInfoHolder = userInfoHolder;
            _featureFactory = featureFactory;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // Removing the marker means it comes back only when crmInfoEnd.action runs again at
            // the end of this chain.
            if (_userInfoHolder.SessionStoredProperties.ContainsKey("crmInfoEnd.action"))
            {
                _userInfoHolder.SessionStoredProperties.Remove("crmInfoEnd.action");
            }
            
            var crmActions = new List<FlowActionDescription>
            {
                new FlowActionDescription("chili_chase_info"),
                new FlowActionDescription("competition_info"),
                new FlowActionDescription("challenges.crmInfo"),
                new FlowActionDescription("buzzer_booster_info")
            };

            // Features without a CrmInfoAction are skipped.
            crmActions.AddRange(_featureFactory.GetFeatures().Where(p => p.CrmInfoAction != null)
                .Select(p => p.CrmInfoAction));
            
            crmActions.Add(new FlowActionDescription("crmInfoEnd.action"));

            ProducedActions = crmActions.Select(description => _actionBuilder.BuildAction(description, _flowContext))
                .ToList();
            
            // All the work is synchronous, so the returned task is already complete.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Null until Execute has run.
        /// </summary>
        public List<IFlowAction> ProducedActions { get; private set; }
    }
}
