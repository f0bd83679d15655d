/*
 * Runs a flow description as a sequence of actions: its Before, Actions and After lists are built
 * through the action builder and executed one by one in a child environment that is reopened
 * before each action. FlowControl holds the state shared with the coordinator: the running task,
 * the current action, a break request and a queue of flows inserted while the flow runs. Actions
 * steer the loop through optional interfaces that supply a next action, a pending last action,
 * produced actions, break or clear requests, or a disconnected wait. GetNextAction picks each next
 * action in a fixed priority order that combines these sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Intercom;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inbox.Actions;
using MetroLog;
using ILogger = MetroLog.ILogger;
using LogManagerFactory = MetroLog.LogManagerFactory;

namespace Solrivex.Lobby.Flow
{
    public class FlowLauncher : IFlowLauncher
    {
        private readonly IFlowActionBuilder _actionBuilder;
        /// <summary>
        /// Static, so every construction overwrites the one value shared by all launchers.
        /// </summary>
        private static IIntercom _intercom;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FlowLauncher>();

        public FlowLauncher(IFlowActionBuilder actionBuilder, IIntercom intercom)
        {
            _actionBuilder = actionBuilder;
            _intercom = intercom;
        }

        public IFlowControl BeginFlow(FlowDescription flow, LobbyExecutionEnvironment environment)
        {
            // The task is stored on the control after ExecuteFlow returns it, either at its first
            // pending await or when it finishes.
            var control = new FlowControl(flow);
            var task = ExecuteFlow(flow, environment, control);
            control.FlowAwaiter = task;
            return control;
        }

        /// <summary>
        /// Before and After run against FlowControl.Empty, so inserts and break requests aimed at
        /// the real control only affect the main Actions. The pending last action from each phase
        /// is handed to the next one. Only After runs with executeLastAction true, so a pending
        /// last action runs at the very end. A phase that returns NeedBreakFlow skips the remaining
        /// phases.
        /// </summary>
        public async Task<FlowContext> ExecuteFlow(FlowDescription flow, LobbyExecutionEnvironment environment, FlowControl control) {
            FlowContext flowContext = new FlowContext(flow);
            
            Log.Info("Starting flow " + flow.Type);
                
            // The using disposes the environment when the flow ends. ProcessDisconnected may
            // dispose it earlier, and EnsureOpened reopens it before the next action.
            using (FlowEnvironment childEnvironment = await CreateChildEnvironment(environment, control).ConfigureAwait(false))
            {
                control.CurrentEnvironment = childEnvironment;
                
                var beforeActions = BuildActions(flow.Before, flowContext);
                var lastResult = await ProcessActions(childEnvironment, beforeActions, FlowControl.Empty,
                    flowContext, null, false).ConfigureAwait(false);

                if (lastResult?.NeedBreakFlow != true)
                {
                    var flowActions = BuildActions(flow.Actions, flowContext);
                    lastResult = await ProcessActions(childEnvironment, flowActions, control,
                        flowContext, lastResult.Action, false).ConfigureAwait(false);
                }

                if (lastResult?.NeedBreakFlow != true)
                {
                    var afterActions = BuildActions(flow.After, flowContext);
                    await ProcessActions(childEnvironment, afterActions, FlowControl.Empty,
                        flowContext, lastResult.Action, true).ConfigureAwait(false);
                }
            }

            Log.Info("Finished flow " + flow.Type);
            return flowContext;
        }
        
        /// <summary>
        /// Action is the pending last action passed on to the next phase. NeedBreakFlow reports
        /// that a continuation breakpoint action has run.
        /// </summary>
        class ProcessActionsResult
        {
            public IFlowAction Action;
            public bool NeedBreakFlow;
        }

        private IEnumerable<IFlowAction> BuildActions(List<FlowActionDescription> actionList, FlowContext flowContext)
        {
            // Deferred: actions are built when the sequence is enumerated, and descriptions the
            // builder turns into null are dropped.
            return actionList.Select(actionDescription => _actionBuilder.BuildAction(actionDescription, flowContext)).Where(action => action != null);
        }
        
        private async Task<ProcessActionsResult> ProcessActions(FlowEnvironment childEnvironment, IEnumerable<IFlowAction> flowActions, 
            FlowControl control, FlowContext flowContext, IFlowAction lastAction, bool executeLastAction)
        {
            // Materialised into a list because the loop inserts into it, dequeues from it and
            // clears it.
            List<IFlowAction> actions = flowActions.ToList();

            IFlowAction currentAction = null;
            bool needBreakFlow = false;

            while ((currentAction = GetNextAction(control, flowContext, actions, currentAction, ref lastAction, executeLastAction, ref needBreakFlow)) != null)
            {
                // Reopens the environment, which a disconnected action may have disposed in the
                // previous pass.
                await childEnvironment.EnsureOpened().ConfigureAwait(false);
                
                await ExecuteAction(control, currentAction, childEnvironment).ConfigureAwait(false);
                
                var builderAction = currentAction as IBuilderAction;
                if (builderAction != null)
                {
                    // Produced actions go to the front of the queue, so they run before the
                    // remaining listed actions unless a provider supplies something first.
                    actions.InsertRange(0, builderAction.ProducedActions);
                }
                
                // Set when the executed action came from a continuation breakpoint. The result
                // carries no last action, and ExecuteFlow skips the later phases.
                if (needBreakFlow) return new ProcessActionsResult {NeedBreakFlow = true};
                // The break flag is checked before and after the disconnected wait, because
                // BreakFlow can be called during that wait.
                if (control.BreakNeeded) return new ProcessActionsResult { Action = lastAction };
                await ProcessDisconnected(childEnvironment, control, currentAction).ConfigureAwait(false);

                var breakAction = currentAction as IBreakFlowAction;
                if (breakAction != null && breakAction.ShouldBreak())
                {
                    return new ProcessActionsResult { Action = lastAction };
                }

                if (control.BreakNeeded) return new ProcessActionsResult { Action = lastAction };
                
                var clearAction = currentAction as IClearFlowActions;
                if (clearAction != null && clearAction.ShouldClearActions())
                {
                    // Drops only the queued actions. Providers, inserted flows and the pending
                    // last action can still yield more.
                    actions.Clear();
                }
            }

            return new ProcessActionsResult { Action = lastAction };
        }

        /// <summary>
        /// CurrentAction is set before execution so BreakFlow can cancel the context of a breakable
        /// action while it runs.
        /// </summary>
        private static async Task ExecuteAction(FlowControl control, IFlowAction currentAction, FlowEnvironment childEnvironment) {
            control.CurrentAction = currentAction;
            Log.Info("Start executing action " + currentAction.GetTypeName());

            await childEnvironment.Lobby.ExecuteSafe(() => currentAction.Execute(childEnvironment)).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Ждем завершения актион или разрыв флоу
        /// </summary>
        /// <param name="env"></param>
        /// <param name="control"></param>
        /// <param name="currentAction"></param>
        /// <returns></returns>
        private async Task ProcessDisconnected(FlowEnvironment env, FlowControl control, IFlowAction currentAction)
        {
            // Returns at once for actions that are not disconnected or that give no wait task.
            // Otherwise it frees the environment and waits until either the action's wait task
            // ends or a break is signalled.
            var disconnectedAction = currentAction as IDisconnectedAction;
            if (disconnectedAction != null)
            {
                // Completes when the control raises BreakReceived, which the BreakNeeded setter
                // does on every assignment.
                var breakTask = EventHelper.TaskFromEvent(handler => control.BreakReceived += handler, handler => control.BreakReceived -= handler);

                var waitTask = disconnectedAction.GetWaitTask();
                if(waitTask != null)
                {
                    // освобождаем окружение, чтобы не затупать интерфейс
                    env.Dispose();

                    // WhenAny does not rethrow a fault or cancellation of the wait task, so the
                    // loop continues.
                    await Task.WhenAny(waitTask, breakTask).ConfigureAwait(false);
                    Log.Info("Disconnected operation was breaken on accomplished");
                }
            }
        }

        private async Task<FlowEnvironment> CreateChildEnvironment(LobbyExecutionEnvironment environment, FlowControl control) {
            var childEnvironment = new FlowEnvironment(environment);
            // Opened once before the first phase. Each action reopens it through EnsureOpened as
            // needed.
            await childEnvironment.EnsureOpened().ConfigureAwait(false);
            return childEnvironment;
        }

        /// <summary>
        /// Priority, first match wins: the current action's next action, then its built next-action
        /// description, then the pending last action after an InboxPopupAction, then the queue
        /// head, then a final inserted flow, and last (in After only) the pending last action. Any
        /// inserted flow is first moved to the front of the queue.
        /// </summary>
        private IFlowAction GetNextAction(FlowControl control, FlowContext flowContext, List<IFlowAction> actions, IFlowAction currentAction, ref IFlowAction lastAction, bool executeLastAction, ref bool needBreakFlow) {
            // Reset each call so a breakpoint only applies to the action returned now.
            needBreakFlow = false;

            var lastActionProvider = currentAction as ILastActionProvider;
            if (lastActionProvider != null)
            {
                var action = lastActionProvider.GetLastAction();
                if (action != null)
                {
                    lastAction = action;
                }
            }
            
            // A description provider overrides the direct provider. If the builder returns null
            // for the description, the pending last action becomes null.
            var lastActionDescriptionProvider = currentAction as ILastActionDescriptionProvider;
            if (lastActionDescriptionProvider != null)
            {
                var action = lastActionDescriptionProvider.GetLastActionDescription();
                if (action != null)
                {
                    lastAction = _actionBuilder.BuildAction(action, flowContext);
                }
            }

            var nextActionProvider = currentAction as INextActionProvider;
            if(nextActionProvider != null)
            {
                var action = nextActionProvider.GetNextAction();
                if (action != null)
                {
                    // Records on the flow which type it continues in place of, so the coordinator
                    // keeps the control after it finishes.
                    var continueProvider = currentAction as IContinuesFlowProvider;
                    if (continueProvider != null)
                    {
                        control.Flow.ContinueInsteadOf = continueProvider.ContinueInsteadOf;
                        needBreakFlow = continueProvider.IsFlowBreakpoint;
                    }
                    
                    return action;
                }
            }

            var nextActionDescriptionProvider = currentAction as INextActionDescriptionProvider;
            if(nextActionDescriptionProvider != null)
            {
                FlowActionDescription actionDescription = nextActionDescriptionProvider.GetNextActionDescription();
                if (actionDescription != null)
                {
                    var action = _actionBuilder.BuildAction(actionDescription, flowContext);
                    if (action != null)
                    {
                        return action;
                    }
                }
            }

            // Takes one inserted flow per call and puts its actions ahead of the queue, so inserts
            // run before the remaining listed actions.
            var nextInserted = control.GetNextInsertedFlow();
            if (nextInserted != null)
            {
                BuildInsertedActions(nextInserted, flowContext, actions);
            }

            // After an inbox popup, the pending last action runs next, ahead of the queue, and is
            // consumed.
            if (currentAction is InboxPopupAction && lastAction != null)
            {
                var action = lastAction;
                lastAction = null;
                return action;
            }

            if (actions.Count > 0)
            {
                var action = actions[0];
                actions.RemoveAt(0);
                return action;
            }

            // With the queue empty, this also marks the control finished when nothing is inserted,
            // so later InsertFlow calls return false and the coordinator falls back to Replace.
            nextInserted = control.GetNextInsertedFlowOrFinish();
            if (nextInserted != null)
            {
                BuildInsertedActions(nextInserted, flowContext, actions);
                if (actions.Count > 0)
                {
                    var action = actions[0];
                    actions.RemoveAt(0);
                    return action;
                }
            }

            // Hands out the pending last action once and clears it, so the following call returns
            // null and the loop ends.
            if (executeLastAction)
            {
                var action = lastAction;
                lastAction = null;
                return action;
            }

            return null;
        }

        private void BuildInsertedActions(FlowDescription flow, FlowContext flowContext, List<IFlowAction> actions)
        {
            var before = BuildActions(flow.Before, flowContext);
            var flowActions = BuildActions(flow.Actions, flowContext);
            var after = BuildActions(flow.After, flowContext);

            // Keeps Before, Actions and After order at the head of the queue.
            actions.InsertRange(0, before.Concat(flowActions).Concat(after));
        }

        public class FlowControl : IFlowControl
        {
            private bool _breakNeeded;

            public FlowDescription Flow { get; private set; }

            public List<FlowDescription> Inserted => _inserted;

            /// <summary>
            /// Starts with an empty handler so it can be raised without a null check.
            /// </summary>
            public event Action BreakReceived = () => {};

            private bool _flowFinished = false;
            

            public FlowControl(FlowDescription flow)
            {
                Flow = flow;
            }

            public Task<FlowContext> FlowAwaiter { get; set; }

            public IFlowAction CurrentAction { get; set; }
            /// <summary>
            /// False before FlowAwaiter is assigned and once the task has ended in any state.
            /// </summary>
            public bool IsActive => FlowAwaiter != null && !FlowAwaiter.IsCompleted && !FlowAwaiter.IsCanceled && !FlowAwaiter.IsFaulted;

            
            /// <summary>
            /// Setting BreakNeeded also raises BreakReceived, which releases disconnected waits. A
            /// breakable current action has its environment context cancelled. The method completes
            /// when the flow task ends and rethrows that task's fault or cancellation.
            /// </summary>
            public async Task BreakFlow()
            {
                BreakNeeded = true;

                if (FlowAwaiter.IsCanceled || FlowAwaiter.IsCompleted || FlowAwaiter.IsFaulted)
                {
                    await FlowAwaiter.ConfigureAwait(false);
                }

                if (CurrentAction is IBreakableAction breakableAction && breakableAction.CanBreak && CurrentEnvironment != null)
                {
                    CurrentEnvironment.Context.Cancel();
                }

                await FlowAwaiter.ConfigureAwait(false);
            }

            private readonly object _syncLock = new object();
            private readonly List<FlowDescription> _inserted = new List<FlowDescription>();
            /// <summary>
            /// Refused once GetNextInsertedFlowOrFinish has found the queue empty. The same lock
            /// keeps that check and the add from interleaving.
            /// </summary>
            public bool InsertFlow(FlowDescription flowDescription)
            {
                lock (_syncLock)
                {
                    if (_flowFinished)
                    {
                        return false;
                    }

                    _inserted.Add(flowDescription);
                    return true;
                }
            }

            public bool InsertFlowRange(List<FlowDescription> flowDescriptions)
            {
                lock (_syncLock)
                {
                    if (_flowFinished)
                    {
                        return false;
                    }

                    _inserted.AddRange(flowDescriptions);
                    return true;
                }
            }

            /// <summary>
            /// Takes inserted flows in the order they were added.
            /// </summary>
            public FlowDescription GetNextInsertedFlow()
            {
                lock (_syncLock)
                {
                    if (_inserted.Count > 0)
                    {
                        var flow = _inserted[0];
                        _inserted.RemoveAt(0);
                        return flow;
                    }

                    return null;
                }
            }

            /// <summary>
            /// Setting the finished flag under the same lock as InsertFlow means an insert either
            /// lands before this check or is refused.
            /// </summary>
            public FlowDescription GetNextInsertedFlowOrFinish()
            {
                lock (_syncLock)
                {
                    if (_inserted.Count > 0)
                    {
                        var flow = _inserted[0];
                        _inserted.RemoveAt(0);
                        return flow;
                    }

                    _flowFinished = true;
                    return null;
                }
            }

            /// <summary>
            /// The setter raises BreakReceived on every assignment, including false.
            /// </summary>
            public bool BreakNeeded
            {
                get { return _breakNeeded; }
                set
                {
                    _breakNeeded = value;
                    BreakReceived();
                }
            }

            public FlowEnvironment CurrentEnvironment { get; set; }

            /// <summary>
            /// Shared control with a null Flow, used for the Before and After phases.
            /// </summary>
            private static readonly FlowControl _empty = new FlowControl(null);
            public static FlowControl Empty => _empty;
        }
    }
}
