/*
 * Builds finite state machine trees and their transitions from indexed state and transition
 * resources. StateMachineBuilder creates states recursively from StateResources, giving each child
 * its parent. It records every built BaseState together with the action array of its node.
 * TransitionBuilder creates rule transitions and records them, so their rules can be attached
 * afterwards. Both keep their lists until cleared, and StateResources must be set before
 * BuildStateMachine is called.
 */
using System;
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Fsm;
using Pulse.Resource.SceneJson;

namespace Pulse.Scene.Builders
{
    public sealed class StateMachineBuilder
    {
        /// <summary>
        /// Action array of the node whose machine is being built. Each BuildStateMachine call
        /// replaces it, and enter and transition action indices point into it.
        /// </summary>
        AbstractAction[] _actions;
        readonly List<StateBuildItem> _stateBuildItems;
        public BaseStateResource[] StateResources;

        public StateMachineBuilder()
        {
            _stateBuildItems = new List<StateBuildItem>();
        }

        public IReadOnlyList<StateBuildItem> AllBuildedStates { get { return _stateBuildItems; } }

        public void ClearBuildedStates()
        {
            if(_stateBuildItems.Count > 0)
                _stateBuildItems.Clear();
        }

        /// <summary>
        /// The root resource must be a StateResource, since it goes straight to CreateState.
        /// </summary>
        public BaseState BuildStateMachine(BaseStateResource resource, AbstractAction[] actions)
        {
            _actions = actions;
            return CreateState(resource);
        }

        AbstractState BuildState(BaseStateResource resource)
        {
            // The type string selects the state kind; an unknown type yields null.
            if (resource.Type.Equals("state"))
                return CreateState(resource);
            else if (resource.Type.Equals("final"))
                return CreateFinalState(resource);
            return null;
        }

        BaseState CreateState(BaseStateResource resource)
        {
            StateResource stateResource = (StateResource)resource;
            BaseState baseState = null;
            // Exclusive gives an ExclusiveState and Parallel gives a ParallelState.
            if (stateResource.ChildMode == ChildMode.Exclusive)
                baseState = new ExclusiveState();
            if (stateResource.ChildMode == ChildMode.Parallel)
                baseState = new ParallelState();
            FillAbstractState(baseState, stateResource);
            return baseState;
        }

        AbstractState CreateFinalState(BaseStateResource resource)
        {
            FinalState finalState = new FinalState();
            return FillAbstractState(finalState, resource);
        }

        AbstractState FillAbstractState(AbstractState abstractState, BaseStateResource resource)
        {
            AbstractAction enterAction = null;
            // A negative OnEnter index means the state has no enter action.
            if (resource.OnEnter >= 0)
                enterAction = _actions[resource.OnEnter];
            abstractState.Id = resource.Id;
            abstractState.EnterAction = enterAction;
            BaseState baseState = abstractState as BaseState;
            if (baseState != null)
            {
                StateResource stateResource = (StateResource)resource;
                // Children are built and recorded before their parent, so only BaseState items
                // appear and they appear in post-order. A root R with composite children A and B
                // is recorded as A, B, R.
                BuildChilds(baseState, stateResource);
                _stateBuildItems.Add(new StateBuildItem { State = baseState, StateResource = stateResource, Actions = _actions });
            }
            return abstractState;
        }

        void BuildChilds(BaseState state, StateResource resource)
        {
            int[] childIndices = resource.Children;
            if (childIndices != null)
            {
                for (int i = 0; i < childIndices.Length; i++)
                {
                    // Child indices refer to StateResources, not to any per-state array.
                    AbstractState child = BuildState(StateResources[childIndices[i]]);
                    child.ParentState = state;
                }
            }
        }
    }

    public class TransitionBuilder
    {
        readonly List<RuleTransitionBuilderItem> _buildedRuleTransitions;

        public TransitionBuilder()
        {
            _buildedRuleTransitions = new List<RuleTransitionBuilderItem>();
        }

        public IReadOnlyList<RuleTransitionBuilderItem> BuildedRuleTransitions { get { return _buildedRuleTransitions; } }

        public void ClearBuildedRuleTransitions()
        {
            if (_buildedRuleTransitions.Count > 0)
                _buildedRuleTransitions.Clear();
        }

        public AbstractTransition BuildTransition(BaseTransitionResource resource, AbstractState targetState, AbstractAction[] actions)
        {
            // Only the rule type is built; any other type yields null.
            if (resource.Type.Equals("rule"))
                return CreateRuleTransition(targetState, resource, actions);
            return null;
        }

        RuleTransition CreateRuleTransition(AbstractState targetState, BaseTransitionResource resource, AbstractAction[] actions)
        {
            AbstractAction action = null;
            // A negative Action index means the transition has no action.
            if (resource.Action >= 0)
                action = actions[resource.Action];
            RuleTransition transition = new RuleTransition(targetState) { Id = resource.Id, Action = action };
            // the rule is set later, once all rules can be built
            _buildedRuleTransitions.Add(new RuleTransitionBuilderItem
            {
                Transition = transition,
                TransitionResource = (RuleTransitionResource)resource
            });
            return transition;
        }
    }
}
