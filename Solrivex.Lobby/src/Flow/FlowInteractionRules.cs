/*
 * Decides how a newly requested flow should treat flows that are already active: replace, run in
 * parallel, insert, defer or not start. Rules are predicate delegates tagged with a priority; each
 * returns an interaction or null when it does not apply. The constructor adds the built-in rules.
 * On the first query, each feature from the factory registers its own rules and the list is sorted
 * once by priority. For a single old flow, the first non-null rule result wins. Against several
 * active flows the per-flow answers are then combined.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.FeatureSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using TypeList = Solrivex.Common.Flows.FlowInteraction;

namespace Solrivex.Lobby.Flow
{
    /// <summary>
    /// Pairs a priority with a rule delegate; a null result from the delegate means the rule does
    /// not apply to that pair of flows.
    /// </summary>
    public class FlowInteractionRule
    {
        private readonly Func<FlowDescription, FlowDescription, FlowInteraction?> _interactionRule;

        public FlowInteractionRule(RulePriority priority, Func<FlowDescription, FlowDescription, FlowInteraction?> interactionRule)
        {
            _interactionRule = interactionRule;
            Priority = priority;
        }

        public RulePriority Priority { get; }

        public FlowInteraction? GetInteraction(FlowDescription newFlow, FlowDescription oldFlow)
        {
            return _interactionRule(newFlow, oldFlow);
        }
    }

    public class FlowInteractionRules : IFlowInteractionRules
    {
        private readonly IFeatureFactory _featureFactory;
        /// <summary>
        /// Guards both the rule list and _initialized, so rules can be added while another thread
        /// is querying.
        /// </summary>
        private readonly object _syncLock = new object();
        private bool _initialized = false;
        /// <summary>
        /// Appended in registration order until initialization, and kept sorted by priority after
        /// it.
        /// </summary>
        private readonly List<FlowInteractionRule> _interactionRules = new List<FlowInteractionRule>();

        public FlowInteractionRules(IFeatureFactory featureFactory)
        {
            _featureFactory = featureFactory;
            InitPredefinedRules();
        }

        private void InitPredefinedRules()
        {
            //Priority from 0 - 3

            AddRuleByNewFlowType(RulePriority.System, "RestartOnRestore", TypeList.Replace);
            AddRuleByNewFlowType(RulePriority.System, "GameRestart", TypeList.Replace);

            //CriticalShowPopup
            AddRuleByNewFlowType(RulePriority.High, "prepurchase_turbo_win_action", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.High, "turbo_win_collect", TypeList.RunParallel);
            AddRuleBySameFlowTypes(RulePriority.High, "InboxPopup", TypeList.Replace);
            AddRuleBySameFlowTypes(RulePriority.High, "handle_finish_purchase_flow", TypeList.Replace);

            AddRuleByNewFlowType(RulePriority.Low, "notEnoughBalance", TypeList.RunParallel, true);
            AddRuleByNewFlowType(RulePriority.Low, "shop", TypeList.RunParallel, true);
            // Registered at high priority so that it overrides the low "shop" RunParallel rule.
            AddRuleByTwoFlowTypes(RulePriority.High, "ProcessLinksOnRestore", "shop", TypeList.Insert);

            AddRuleByNewFlowType(RulePriority.Low, "challenges.notifyCompletion", TypeList.Insert, true);
            AddRuleByNewFlowType(RulePriority.Low, "challenges.challengePopup", TypeList.Defer, true);

            AddRuleByNewFlowType(RulePriority.Low, "InappParallelAction", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.Low, "inapp_popup", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.High, "vip_congrat", TypeList.Defer, true);

            //Other
            AddRuleByNewFlowType(RulePriority.Medium, "Relogin", TypeList.Replace);
            AddRuleByNewFlowType(RulePriority.Medium, "Login", TypeList.Replace);
            AddRuleByNewFlowType(RulePriority.Low, "daily_bonus", TypeList.RunParallel);

            AddRuleByNewFlowType(RulePriority.Low, "InboxPopup", TypeList.RunParallel);

            AddRuleByOldFlowType(RulePriority.Medium, "Relogin", TypeList.Insert);
            AddRuleByOldFlowType(RulePriority.Medium, "Login", TypeList.Insert);

            // Generic same-type rule: any new flow whose type equals the old flow's type gets
            // DontStart, unless a rule consulted earlier has already answered.
            AddRule(RulePriority.Medium, (newFlow, oldFlow) => //Like we have two running settings in a row
            {
                if (newFlow.Type == oldFlow.Type)
                {
                    return TypeList.DontStart;
                }

                return null;
            });

            AddRuleByNewFlowType(RulePriority.Low, "ProcessLinksOnRestore", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.Low, "AppResume", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.Low, "FastRestore", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.Low, "TriggerInApps", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.Low, "SyncRestore", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.Low, "Settings", TypeList.RunParallel);
            AddRuleByNewFlowType(RulePriority.Low, "Contests", TypeList.Insert);

            // Keyed on the old flow, so any new flow meeting a running "Settings" flow gets
            // Replace, unless a rule consulted earlier matches first.
            AddRuleByOldFlowType(RulePriority.Low, "Settings", TypeList.Replace); //Because of other popup flows restart every restore call, and if settings flow is still running, we want to replace it

            AddRuleByNewFlowType(RulePriority.Low, "competition_reward", TypeList.Insert);
            AddRuleByNewFlowType(RulePriority.Low, "DisplayInbox", TypeList.Insert);

            AddRuleByNewFlowType(RulePriority.Low, "open_high_roller_room_action", TypeList.Replace);

            AddRuleByTwoFlowTypes(RulePriority.Medium, "handle_finish_purchase_flow", "MiniGameStartMachine", TypeList.Insert);
            AddRuleByTwoFlowTypes(RulePriority.Medium, "handle_finish_purchase_flow", "updateAndShowCompensation", TypeList.Insert);
        }

        /// <summary>
        /// Runs on the first GetInteraction call. The C# lock is reentrant, so features calling
        /// AddRule from inside it do not deadlock. Because _initialized is still false during those
        /// calls, they only append, and a single sort follows.
        /// </summary>
        private void InitIfNeeded()
        {
            lock (_syncLock)
            {
                if (!_initialized)
                {
                    Diff.DoForEach(_featureFactory.GetFeatures(), feature => feature.RegisterInteractionRules(this));
                    SortRules();
                    _initialized = true;
                }
            }
        }

        public void AddRule(RulePriority priority, Func<FlowDescription, FlowDescription, FlowInteraction?> interactionRule)
        {
            lock (_syncLock)
            {
                _interactionRules.Add(new FlowInteractionRule(priority, interactionRule));
                // After initialization, every added rule triggers a re-sort, so late rules take
                // their place by priority straight away.
                if (_initialized)
                {
                    SortRules();
                }
            }
        }

        private void SortRules()
        {
            // The negated comparison sorts in descending order, so higher RulePriority values are
            // consulted first. List.Sort is not stable, so for rules of equal priority the
            // relative order is not guaranteed.
            _interactionRules.Sort((int1, int2) => -int1.Priority.CompareTo(int2.Priority));
        }

        /// <summary>
        /// With shouldDifferFromOld set, the rule is skipped when both flows share a type. For
        /// example, a new "shop" meeting an old "shop" falls past the RunParallel rule and is
        /// usually caught by the same-type DontStart rule.
        /// </summary>
        public void AddRuleByNewFlowType(RulePriority priority, string newFlowType, FlowInteraction interaction, bool shouldDifferFromOld = false)
        {
            AddRule(priority, (newFlow, oldFlow) =>
            {
                if (newFlow.Type == newFlowType && (!shouldDifferFromOld || newFlow.Type != oldFlow.Type))
                {
                    return interaction;
                }
                return null;
            });
        }

        public void AddRuleByOldFlowType(RulePriority priority, string oldFlowType, FlowInteraction interaction, bool shouldDifferFromNew = false)
        {
            AddRule(priority, (newFlow, oldFlow) =>
            {
                if (oldFlow.Type == oldFlowType && (!shouldDifferFromNew || newFlow.Type != oldFlow.Type))
                {
                    return interaction;
                }
                return null;
            });
        }

        public void AddRuleBySameFlowTypes(RulePriority priority, string flowType, FlowInteraction interaction)
        {
            AddRule(priority, (newFlow, oldFlow) =>
            {
                if (newFlow.Type == flowType && oldFlow.Type == flowType)
                {
                    return interaction;
                }
                return null;
            });
        }

        public void AddRuleByTwoFlowTypes(RulePriority priority, string newFlowType, string oldFlowType, FlowInteraction interaction)
        {
            AddRule(priority, (newFlow, oldFlow) =>
            {
                if (newFlow.Type == newFlowType && oldFlow.Type == oldFlowType)
                {
                    return interaction;
                }
                return null;
            });
        }

        /// <summary>
        /// Scans the sorted rules under the lock and returns the first non-null answer. Rule
        /// delegates therefore run while the lock is held. If no rule matches, the answer is
        /// Replace.
        /// </summary>
        public FlowInteraction GetInteraction(FlowDescription newFlow, FlowDescription oldFlow)
        {
            InitIfNeeded();
            lock (_syncLock)
            {
                foreach (var interactionRule in _interactionRules)
                {
                    var interaction = interactionRule.GetInteraction(newFlow, oldFlow);
                    if (interaction != null)
                    {
                        return interaction.Value;
                    }
                }
            }

            return GetDefaultInteraction();
        }

        /// <summary>
        /// Combines the answers for every active flow. For example, answers [Insert, Insert] give
        /// Insert, while [Insert, RunParallel] fall through to Replace. The empty-list case returns
        /// before InitIfNeeded runs.
        /// </summary>
        public FlowInteraction GetInteraction(FlowDescription flowDescription, List<FlowDescription> activeFlows)
        {
            //No active flows
            if (activeFlows.Count == 0)
            {
                return TypeList.Replace;
            }

            var result = activeFlows.Select(activeFlow => GetInteraction(flowDescription, activeFlow)).ToList();

            //DontStart interaction has highest priority
            if (result.Contains(TypeList.DontStart))
            {
                return TypeList.DontStart;
            }

            //All the same case
            if (result.Distinct().Count() == 1)
            {
                return result[0];
            }

            return GetDefaultInteraction();
        }

        private FlowInteraction GetDefaultInteraction()
        {
            return TypeList.Replace;
        }
    }
}
