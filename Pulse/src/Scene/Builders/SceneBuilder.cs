/*
 * Turns a SceneResource into a live node hierarchy by running helper builders in a fixed order.
 * Nodes are built first, then texture outputs, actions, each node's state machine and its
 * transitions, then signal subscriptions and the rules of rule transitions; bone models are linked
 * last. Resources refer to each other by integer index into the scene's arrays, so each stage
 * resolves indices against what an earlier stage produced. The state machine and transition
 * builders keep lists across calls, which BuildScene clears before each build.
 */
using System;
using System.Collections.Generic;
using Pulse.Content;
using Pulse.Resource.SceneJson;
using Pulse.Scene.Output;

namespace Pulse.Scene.Builders
{
    public sealed class SceneBuilder
    {
        readonly NodeBuilder _nodeBuilder;
        readonly ActionBuilder _actionBuilder;
        readonly StateMachineBuilder _stateMachineBuilder;
        readonly TransitionBuilder _transitionBuilder;
        readonly RuleBuilder _ruleBuilder;

        public SceneBuilder(Game game, IContentManager manager)
        {
            _nodeBuilder = new NodeBuilder(game, manager);
            _actionBuilder = new ActionBuilder();
            _stateMachineBuilder = new StateMachineBuilder();
            _transitionBuilder = new TransitionBuilder();
            _ruleBuilder = new RuleBuilder();
        }

        /// <summary>
        /// Returns null, not an exception, when the built root is not a T.
        /// </summary>
        public T BuildScene<T>(SceneResource sceneResource) where T : BaseNode
        {
            return BuildScene(sceneResource) as T;
        }

        public BaseNode BuildScene(SceneResource sceneResource)
        {
            // Both builders accumulate items across scenes. Without clearing, a second build would
            // add transitions to the previous scene's states and assign rules to its transitions
            // again.
            _stateMachineBuilder.ClearBuildedStates();
            _transitionBuilder.ClearBuildedRuleTransitions();

            NodeBuilderResult nodeBuilderResult = _nodeBuilder.BuildNodes(sceneResource.Nodes);
            IReadOnlyList<BuilderItem> nodeBuilderItems = nodeBuilderResult.AllNodes;
            BuildOutputs(nodeBuilderResult);
            // Actions must exist before state machines, because enter actions and transition
            // actions are taken from each node's BuildedActions array.
            BuildActions(nodeBuilderResult, sceneResource.Actions);
            // Returns every state built across all nodes, nested ones included, which
            // BuildTransitions walks.
            IReadOnlyList<StateBuildItem> stateBuildItems = BuildStateMachines(nodeBuilderResult, sceneResource.States);
            IReadOnlyList<RuleTransitionBuilderItem> rulesBuilderItems = BuildTransitions(stateBuildItems, sceneResource.Transitions);
            // Signals are subscribed before rules are built, so the rule builder receives their
            // name and source infos. The result is null when the scene declares no signal events.
            SignalEventInfo[] signalInfos = BuildSignalEvents(sceneResource.SignalEvents, nodeBuilderItems);
            BuildRules(rulesBuilderItems, signalInfos, sceneResource.Rules);

            LinkBoneModels(nodeBuilderResult);

            return nodeBuilderResult.Hierarchy;
        }

        /// <summary>
        /// Resolves each output index to a node in the full node list and wraps it. A
        /// TextureRendererNode becomes a TextureRendererNodeOutput and a MaskTextureNode becomes a
        /// MaskNodeOutput; any other node leaves its slot null. The mask check runs second, so it
        /// wins for a node that is both.
        /// </summary>
        static void BuildTextureOutput(IOutputHolder<Graphics.Texture2D> textureOutputHolder,
            int[] outputs, IReadOnlyList<BuilderItem> nodeBuilderItems)
        {
            IOutput<Graphics.Texture2D>[] textureRendererNodeOutput = new IOutput<Pulse.Graphics.Texture2D>[outputs.Length];
            for (int i = 0; i < outputs.Length; i++)
            {
                BaseNode buildedNode = nodeBuilderItems[outputs[i]].Node;
                TextureRendererNode trNode = buildedNode as TextureRendererNode;
                if (trNode != null)
                    textureRendererNodeOutput[i] = new TextureRendererNodeOutput(trNode);
                MaskTextureNode maskNode = buildedNode as MaskTextureNode;
                if (maskNode != null)
                    textureRendererNodeOutput[i] = new MaskNodeOutput(maskNode);
            }
            // A single output is used directly. Any other count, zero included, is wrapped in an
            // OutputGroup: outputs [3, 5] give a group of the outputs of nodes 3 and 5.
            textureOutputHolder.Output = textureRendererNodeOutput.Length == 1 ? textureRendererNodeOutput[0] : new OutputGroup<Graphics.Texture2D>(textureRendererNodeOutput);
        }

        /// <summary>
        /// Only nodes that hold a Texture2D output are wired; other entries in NodeWithOutputs are
        /// skipped.
        /// </summary>
        static void BuildOutputs(NodeBuilderResult nodeBuilderResult)
        {
            IReadOnlyList<BuilderItem> buildItems = nodeBuilderResult.NodeWithOutputs;
            for (int i = 0; i < buildItems.Count; i++)
            {
                BuilderItem buildItem = buildItems[i];
                IOutputHolder<Graphics.Texture2D> texture2DOutputHolder = buildItem.Node as IOutputHolder<Pulse.Graphics.Texture2D>;
                if (texture2DOutputHolder != null)
                    BuildTextureOutput(texture2DOutputHolder, buildItem.NodeResource.Outputs, nodeBuilderResult.AllNodes);
            }
        }

        /// <summary>
        /// Gives each skinned mesh renderer the transform models of its bones. BoneIndices [2, 7]
        /// yield the TransformModel of nodes 2 and 7, in that order. The cast throws if a node
        /// listed with bone indices is not a SkinnerNode.
        /// </summary>
        static void LinkBoneModels(NodeBuilderResult nodeBuilderResult)
        {
            IReadOnlyList<BuilderItem> skinnerItems = nodeBuilderResult.NodeWithBoneIndices;
            for (int i = 0; i < skinnerItems.Count; i++)
            {
                BuilderItem skinnerItem = skinnerItems[i];
                int[] boneIndices = skinnerItem.NodeResource.BoneIndices;
                TransformModel[] boneModels = new TransformModel[boneIndices.Length];
                for (int j = 0; j < boneModels.Length; j++)
                {
                    boneModels[j] = nodeBuilderResult.AllNodes[boneIndices[j]].Node.TransformModel;
                }
                SkinnerNode sknner = (SkinnerNode)skinnerItem.Node;
                sknner.SkinnedMeshRenderer.BoneModels = boneModels;
            }
        }

        /// <summary>
        /// Subscribes each declared signal to the target node's state machine and returns one
        /// SignalEventInfo per resource, in resource order.
        /// </summary>
        static SignalEventInfo[] BuildSignalEvents(SignalEventResource[] signalEventResources, IReadOnlyList<BuilderItem> nodeBuilderItems)
        {
            SignalEventInfo[] signalInfos = null;
            if (signalEventResources != null)
            {
                signalInfos = new SignalEventInfo[signalEventResources.Length];
                for (int i = 0; i < signalEventResources.Length; i++)
                {
                    SignalEventResource resource = signalEventResources[i];
                    string signalName = resource.SignalName;
                    object signalSource = nodeBuilderItems[resource.SignalSource].Node;
                    // When a state id is given, the signal is raised by that state of the source
                    // node's state machine, not by the node itself, so the state is recorded as
                    // the source.
                    if (resource.SignalSourceState != null)
                    {
                        signalSource = ((Node)signalSource).StateMachine.FindStateById<object>(resource.SignalSourceState);
                    }
                    // The target must be a Node with a state machine, or the cast fails. The same
                    // holds for the source when a state is named.
                    Events.IEventListener eventTarget = ((Node)nodeBuilderItems[resource.EventTarget].Node).StateMachine;
                    SignalEventBuilder.Build(signalName, signalSource, eventTarget);
                    signalInfos[i] = new SignalEventInfo { SignalName = signalName, Source = signalSource };
                }
            }
            return signalInfos;
        }

        IReadOnlyList<StateBuildItem> BuildStateMachines(NodeBuilderResult nodeBuilderResult, BaseStateResource[] stateResources)
        {
            // Must be set before building, because child states are resolved by index through this
            // array.
            _stateMachineBuilder.StateResources = stateResources;

            IReadOnlyList<BuilderItem> stateMachineBuiltItems = nodeBuilderResult.NodeWithStateMachine;
            for (int i = 0; i < stateMachineBuiltItems.Count; i++)
            {
                BuilderItem buildedItem = stateMachineBuiltItems[i];

                Node node = (Node)buildedItem.Node;
                int stateIndex = buildedItem.NodeResource.StateMachine;
                // The node's built actions are handed over, so OnEnter and transition action
                // indices resolve against that node's own action slots.
                node.StateMachine = _stateMachineBuilder.BuildStateMachine(stateResources[stateIndex], buildedItem.BuildedActions);
            }

            return _stateMachineBuilder.AllBuildedStates;
        }

        /// <summary>
        /// Adds outgoing transitions to every built state. Transitions and Targets are parallel
        /// arrays, and each target is an index among the children of the state's parent. For
        /// example, Transitions [4] with Targets [1] adds transition resource 4, leading to the
        /// parent's second child.
        /// </summary>
        IReadOnlyList<RuleTransitionBuilderItem> BuildTransitions(IReadOnlyList<StateBuildItem> stateBuildItems, BaseTransitionResource[] transitionResources)
        {
            for (int i = 0; i < stateBuildItems.Count; i++)
            {
                StateBuildItem buildedItem = stateBuildItems[i];
                StateResource stateResource = buildedItem.StateResource;
                Fsm.BaseState state = buildedItem.State;

                int[] transitions = stateResource.Transitions;

                if (transitions != null)
                {
                    int[] targets = stateResource.Targets;
                    for (int j = 0; j < transitions.Length; j++)
                    {
                        int transitionIndex = transitions[j];
                        int targetIndex = targets[j];
                        Fsm.BaseState parent = state.ParentState;
                        Fsm.AbstractState targetState = parent.Children[targetIndex];

                        BaseTransitionResource transitionResource = transitionResources[transitionIndex];
                        Fsm.AbstractTransition transition = _transitionBuilder.BuildTransition(
                            transitionResource, targetState, buildedItem.Actions);

                        state.AddTransition(transition);
                    }
                }
            }

            // Only rule transitions are returned, and their rules are still unset at this point.
            return _transitionBuilder.BuildedRuleTransitions;
        }

        /// <summary>
        /// Fills in the rule of every collected rule transition. The signal infos and rule
        /// resources are handed to the rule builder before any rule is built.
        /// </summary>
        void BuildRules(IReadOnlyList<RuleTransitionBuilderItem> transitions, SignalEventInfo[] signalInfos, BaseRuleResource[] ruleResources)
        {
            _ruleBuilder.SignalEventInfos = signalInfos;
            _ruleBuilder.RuleResources = ruleResources;

            for (int i = 0; i < transitions.Count; i++)
            {
                RuleTransitionBuilderItem ruleTransitionItem = transitions[i];
                RuleTransitionResource transitionResource = ruleTransitionItem.TransitionResource;
                ruleTransitionItem.Transition.Rule = _ruleBuilder.BuildRule(ruleResources[transitionResource.Rule]);
            }
        }

        /// <summary>
        /// Builds each node's actions into its BuildedActions slots, which parallel
        /// NodeResource.Actions: slot j holds the action built from actionResources[Actions[j]].
        /// </summary>
        void BuildActions(NodeBuilderResult nodeBuilderResult, BaseActionResource[] actionResources)
        {
            // The handler is registered again on each call, so it captures this scene's action
            // resources and nodes.
            _actionBuilder.RegisterFunction(
                typeof(ReferenceActionResource),
                (resource, component) => BuildReferenceAction(resource, component, actionResources, nodeBuilderResult.AllNodes));

            _actionBuilder.ActionResources = actionResources;

            IReadOnlyList<BuilderItem> nodeWithActionItems = nodeBuilderResult.NodeWithActions;
            for (int i = 0; i < nodeWithActionItems.Count; i++)
            {
                BuilderItem actionHolder = nodeWithActionItems[i];
                BaseNode holderNode = actionHolder.Node;

                int[] actionIndices = actionHolder.NodeResource.Actions;
                for (int j = 0; j < actionIndices.Length; j++)
                {
                    // A slot may already be filled, because a reference action on an earlier node
                    // built it on demand. Building it again here would create a second, separate
                    // instance.
                    if (actionHolder.BuildedActions[j] == null)
                    {
                        int actionIndex = actionIndices[j];
                        actionHolder.BuildedActions[j] = _actionBuilder.BuildAction(actionResources[actionIndex], holderNode);
                    }
                }

                // Named actions map a name to one of this node's slot indices, exposing an action
                // already built above.
                Dictionary<string, int> namedIndexedActions = actionHolder.NodeResource.NamedActions;
                if (namedIndexedActions != null)
                {
                    Node node = (Node)holderNode;
                    foreach (string name in namedIndexedActions.Keys)
                    {
                        node.Actions.Add(name, actionHolder.BuildedActions[namedIndexedActions[name]]);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a reference to another node's action slot: Target picks the node and Action the
        /// slot, so Target 2 with Action 0 returns slot 0 of node 2. A missing action is built on
        /// the spot with that node as holder and stored back, so the node and the reference share
        /// one instance.
        /// </summary>
        Actions.Interval.AbstractIntervalAction BuildReferenceAction(BaseActionResource resource, Components.IReflectComponent component,
            BaseActionResource[] actionResources, IReadOnlyList<BuilderItem> nodeBuilderItems)
        {
            ReferenceActionResource referenceActionResource = (ReferenceActionResource)resource;
            int target = referenceActionResource.Target;
            int action = referenceActionResource.Action;

            BuilderItem builderResult = nodeBuilderItems[target];
            Actions.AbstractAction refAction = builderResult.BuildedActions[action];
            if (refAction == null)
            {
                int[] actionIndices = builderResult.NodeResource.Actions;
                int actionIndex = actionIndices[action];
                refAction = _actionBuilder.BuildAction(actionResources[actionIndex], builderResult.Node);
                builderResult.BuildedActions[action] = refAction;
            }

            // Yields null when the referenced action is not an interval action.
            return refAction as Actions.Interval.AbstractIntervalAction;
        }
    }
}
