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
    /// A predicate over the new and the running flow; a null result means the rule does not apply.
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
        private readonly object _syncLock = new object();
        private bool _initialized = false;
        private readonly List<FlowInteractionRule> _interactionRules = new List<FlowInteractionRule>();

        public FlowInteractionRules(IFeatureFactory featureFactory)
        {
            _featureFactory = featureFactory;
            InitPredefinedRules();
        }

        /// <summary>
        /// Rules are sorted by priority later, and the sort is not stable, so rules with equal
        /// priority have no reliable order and should not conflict.
        /// </summary>
        private void InitPredefinedRules()
        {
            //Priority from 0 - 3

            AddRuleByNewFlowType(RulePriority.ShopHighPriority, "RestartOnRestore", TypeList.Replace);
            AddRuleByNewFlowType(RulePriority.ShopHighPriority, "GameRestart", TypeList.Replace);

            //CriticalShowPopup
            AddRuleByNewFlowType(RulePriority.ShowPopupHighPriority, "prepurchase_turbo_win_action", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupHighPriority, "turbo_win_collect", TypeList.Skip);
            AddRuleBySameFlowTypes(RulePriority.ShowPopupHighPriority, "InboxPopup", TypeList.Replace);
            AddRuleBySameFlowTypes(RulePriority.ShowPopupHighPriority, "handle_finish_purchase_flow", TypeList.Replace);

            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "notEnoughBalance", TypeList.Skip, true);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "shop", TypeList.Skip, true);
            // Registered at high priority so that it overrides the medium "shop" Skip rule.
            AddRuleByTwoFlowTypes(RulePriority.ShowPopupHighPriority, "ProcessLinksOnRestore", "shop", TypeList.Inject);

            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "challenges.notifyCompletion", TypeList.Inject, true);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "challenges.challengePopup", TypeList.Wait, true);

            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "InappParallelAction", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "inapp_popup", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupHighPriority, "vip_congrat", TypeList.Wait, true);

            //Other
            AddRuleByNewFlowType(RulePriority.LoginOrRetryHighPriority, "Relogin", TypeList.Replace);
            AddRuleByNewFlowType(RulePriority.LoginOrRetryHighPriority, "Login", TypeList.Replace);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "daily_bonus", TypeList.Skip);

            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "InboxPopup", TypeList.Skip);

            AddRuleByOldFlowType(RulePriority.LoginOrRetryHighPriority, "Relogin", TypeList.Inject);
            AddRuleByOldFlowType(RulePriority.LoginOrRetryHighPriority, "Login", TypeList.Inject);

            // Any new flow whose type matches the running one is ignored, unless a higher-priority
            // rule matches first.
            AddRule(RulePriority.LoginOrRetryHighPriority, (newFlow, oldFlow) => //Like we have two running settings in a row
            {
                if (newFlow.Type == oldFlow.Type)
                {
                    return TypeList.Disregard;
                }

                return null;
            });

            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "ProcessLinksOnRestore", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "AppResume", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "FastRestore", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "TriggerInApps", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "SyncRestore", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "Settings", TypeList.Skip);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "Contests", TypeList.Inject);

            AddRuleByOldFlowType(RulePriority.ShowPopupMedPriority, "Settings", TypeList.Replace); //Because of other popup flows restart every restore call, and if settings flow is still running, we want to replace it

            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "competition_reward", TypeList.Inject);
            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "DisplayInbox", TypeList.Inject);

            AddRuleByNewFlowType(RulePriority.ShowPopupMedPriority, "open_high_roller_room_action", TypeList.Replace);

            AddRuleByTwoFlowTypes(RulePriority.LoginOrRetryHighPriority, "handle_finish_purchase_flow", "MiniGameStartMachine", TypeList.Inject);
            AddRuleByTwoFlowTypes(RulePriority.LoginOrRetryHighPriority, "handle_finish_purchase_flow", "updateAndShowCompensation", TypeList.Inject);
        }

        /// <summary>
        /// Feature rules are added lazily on first query, so features are not asked for their rules
        /// while this object is being constructed.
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
                if (_initialized)
                {
                    // Re-sorting after init lets rules added later still follow priority order;
                    // before init the single sort in InitIfNeeded covers them.
                    SortRules();
                }
            }
        }

        private void SortRules()
        {
            // Negated comparison sorts from highest priority to lowest.
            _interactionRules.Sort((int1, int2) => -int1.Priority.CompareTo(int2.Priority));
        }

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
        /// The first matching rule in priority order wins; when no rule matches, the result is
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

        public FlowInteraction GetInteraction(FlowDescription flowDescription, List<FlowDescription> activeFlows)
        {
            //No active flows
            if (activeFlows.Count == 0)
            {
                // With nothing running, the new flow simply starts.
                return TypeList.Replace;
            }

            var result = activeFlows.Select(activeFlow => GetInteraction(flowDescription, activeFlow)).ToList();

            //Disregard interaction has highest priority
            if (result.Contains(TypeList.Disregard))
            {
                return TypeList.Disregard;
            }

            //All the same case
            if (result.Distinct().Count() == 1)
            {
                // When every running flow agrees, that shared answer is returned; mixed answers
                // fall back to Replace.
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
