/*
 * Collects rules, each with a RulePriority, that yield the FlowInteraction between a new flow and
 * an old one. It answers for one pair of flows, or for a new flow against the list of active
 * flows.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.Flows
{
    public interface IFlowInteractionRules
    {
        /// <summary>
        /// A custom rule returns FlowInteraction?, so it can give no answer by returning null.
        /// </summary>
        void AddRule(RulePriority priority, Func<FlowDescription, FlowDescription, FlowInteraction?> interactionRule);
        void AddRuleByNewFlowType(RulePriority priority, string newFlowType, FlowInteraction interaction, bool shouldDifferFromOld = false);
        void AddRuleByOldFlowType(RulePriority priority, string oldFlowType, FlowInteraction interaction, bool shouldDifferFromNew = false);
        void AddRuleBySameFlowTypes(RulePriority priority, string flowType, FlowInteraction interaction);
        /// <summary>
        /// Takes both a new and an old flow type, unlike the single-type variants above.
        /// </summary>
        void AddRuleByTwoFlowTypes(RulePriority priority, string newFlowType, string oldFlowType, FlowInteraction interaction);
        
        FlowInteraction GetInteraction(FlowDescription newFlow, FlowDescription oldFlow);
        FlowInteraction GetInteraction(FlowDescription flowDescription, List<FlowDescription> activeFlows);
    }
}
