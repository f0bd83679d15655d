/*
 * Decides what happens when a flow is requested: it starts now, waits for the running flows, is
 * inserted into the first running flow, or replaces all running flows, as the interaction rules
 * say. Flows are launched through IFlowLauncher, and their controls are kept in a list that is
 * only touched under its own lock. Every start first waits for Initialize, which supplies the
 * lobby controller that the execution environment and Context read. When a finished flow has set
 * ContinueInsteadOf, its control stays in the list, and a later request for the named flow type is
 * swapped for that remembered flow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Shop.Actions;
using Solrivex.Lobby.Lobby;
using MetroLog;
using ILogger = MetroLog.ILogger;
using LogManagerFactory = MetroLog.LogManagerFactory;

namespace Solrivex.Lobby.Flow
{
    public class FlowCoordinator : IFlowCoordinator
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FlowCoordinator>();
        private readonly IFlowLauncher _flowLauncher;
        private readonly IFlowInteractionRules _interactionRules;
        private readonly IFlowInterceptor _flowInterceptor;
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// Completed by Initialize, so starts requested before the lobby exists wait on it. A
        /// second Initialize call makes SetResult throw InvalidOperationException.
        /// </summary>
        private TaskCompletionSource<bool> _initializeSource = new TaskCompletionSource<bool>();

        /// <summary>
        /// Holds running controls and finished ones kept for continuation. GetActiveFlows filters
        /// it down to the running ones.
        /// </summary>
        private readonly List<IFlowControl> _currentFlows = new List<IFlowControl>();

        public FlowCoordinator(IFlowLauncher flowLauncher, IFlowInteractionRules interactionRules, IFlowInterceptor flowInterceptor, ILifetimeScope lifetimeScope)
        {
            _flowLauncher = flowLauncher;
            _interactionRules = interactionRules;
            _flowInterceptor = flowInterceptor;
            _lifetimeScope = lifetimeScope;
        }

        public void Initialize(LobbyController controller)
        {
            Lobby = controller;
            _initializeSource.SetResult(true);
        }

        public LobbyController Lobby { get; private set; }
        
        /// <summary>
        /// Reads through Lobby, so it is only usable after Initialize.
        /// </summary>
        public Solrivex.Common.Operations.IOperationContext Context => Lobby.Operation.Context;

        private LobbyExecutionEnvironment CreateExecutionEnvironment()
        {
            return new LobbyExecutionEnvironment(this.Context, this.Lobby, _lifetimeScope);
        }
        
        /// <summary>
        /// Returns false at once when nothing is running. Otherwise it starts a deferred start
        /// without awaiting it and returns true immediately; the request later goes through
        /// InnerStartFlow's rules again.
        /// </summary>
        public bool ScheduleAfterRunningFlow(FlowDescription flowDescription)
        {
            var activeFlows = GetActiveFlows();
            if (activeFlows.Count == 0)
            {
                return false;
            }

            DeferFlow(flowDescription, activeFlows).ConfigureAwait(false);
            return true;
        }

        public bool HasPopupFlows() {
            // HasRunningFlows also counts finished controls kept for continuation, so it only
            // serves as a quick exit before the real check on active flows.
            if (!HasRunningFlows) return false;
            var activeFlows = GetActiveFlows();
            if (activeFlows == null || activeFlows.Count == 0) return false;
                
            // Compares exact runtime types, so subclasses of ShowShopAction or InAppAction do not
            // count.
            var isAndroidAdActive = activeFlows.Any(p => p.CurrentAction?.GetType() == typeof(ShowShopAction));
            var isInnAppActive = activeFlows.Any(p => p.CurrentAction?.GetType() == typeof(InAppAction));

            // True when either kind of action is running in any of the active flows.
            return isAndroidAdActive || isInnAppActive;
        }

        public bool LobbyIsActive => Lobby != null && Lobby.IsStarted;

        /// <summary>
        /// The task is discarded, so neither its FlowContext nor any exception reaches the caller.
        /// </summary>
        public void StartFlow(FlowDescription flowDescription) {
            var task = InnerStartFlow(flowDescription);
        }

        /// <summary>
        /// Example: one flow is running and the rules answer Insert. If the running flow accepts
        /// the insert, the caller awaits that host flow and receives its context. If the flow
        /// already finished its queue, InsertFlow returns false, the case falls through to Replace,
        /// and the request is evaluated again with nothing running.
        /// </summary>
        public async Task<FlowContext> InnerStartFlow(FlowDescription flowDescription) {
            await _initializeSource.Task.ConfigureAwait(false);
            var activeFlows = GetActiveFlows();
            if (activeFlows.Count > 0)
            {
                var flowInteraction = _interactionRules.GetInteraction(flowDescription,
                    activeFlows.Select(ctrl => ctrl.Flow).ToList());

                if (flowInteraction == FlowInteraction.DontStart)
                {
                    Log.Info("Dont start flow " + flowDescription.Type + "; activeFlows = " + string.Join(", ", activeFlows.Select(c => c.Flow.Type)));
                    return null;
                }

                if (flowInteraction == FlowInteraction.Defer)
                {
                    return await DeferFlow(flowDescription, activeFlows).ConfigureAwait(false);
                }

                if (flowInteraction == FlowInteraction.Insert)
                {
                    if (activeFlows[0].InsertFlow(flowDescription))
                    {
                        return await activeFlows[0].FlowAwaiter.ConfigureAwait(false);
                    }

                    // Rejected inserts are treated as Replace.
                    flowInteraction = FlowInteraction.Replace;
                }

                if (flowInteraction == FlowInteraction.Replace)
                {
                    Log.Info("Replacing flows " + flowDescription.Type + "; activeFlows = " + string.Join(", ", activeFlows.Select(c => c.Flow.Type)));
                    // Stops every active flow before restarting. If a stop faults, the exception
                    // propagates and the new flow is not started.
                    await StopAll().ConfigureAwait(false);
                    // The recursive call applies the rules again, because another flow may have
                    // started during StopAll.
                    return await InnerStartFlow(flowDescription).ConfigureAwait(false);
                }
            }

            // Runs only when nothing blocked the start. A finished flow that asked to continue in
            // place of this type is started instead, and its marker is cleared so BeginFlow's
            // continuation can forget it after this run.
            var insteadFlow = PopContinueFlow(flowDescription.Type);
            if (insteadFlow != null)
            {
                Log.Info("Change flow, old: " + flowDescription.Type + ", new " + insteadFlow.Type);
                flowDescription = insteadFlow;
                insteadFlow.ContinueInsteadOf = null;
            }

            Log.Info("Beginning flow " + flowDescription.Type);
            var flow = BeginFlow(flowDescription);

            return await flow.FlowAwaiter.ConfigureAwait(false);
        }

        /// <summary>
        /// Waits for whatever is active when WaitAll runs and then goes back through
        /// InnerStartFlow, so the rules are applied to the new state. The activeFlows argument is
        /// only used for logging.
        /// </summary>
        private async Task<FlowContext> DeferFlow(FlowDescription flowDescription, List<IFlowControl> activeFlows)
        {
            Log.Info("Defer flow " + flowDescription.Type + "; activeFlows = " + string.Join(", ", activeFlows.Select(c => c.Flow.Type)));
            
            await WaitAll().ConfigureAwait(false);

            return await InnerStartFlow(flowDescription).ConfigureAwait(false);
        }

        private async Task WaitAll()
        {
            // Taken as a fresh snapshot, so flows that start after this line are not waited for.
            var tasks = GetActiveFlows().Select(control => control.FlowAwaiter).ToList();
            try
            {
                Log.Info("Waiting flows");
                await Task.WhenAll(tasks).ConfigureAwait(false);
                Log.Info("Flows finished");
            }
            catch (Exception e)
            {
                Log.Error("Exception during waiting for flows end", e);
                // Rethrows after logging, so a deferred start fails instead of starting when a
                // running flow faulted.
                throw;
            }
        }

        /// <summary>
        /// The interceptor sees the description before launch. The control is remembered right away
        /// so that coordinator queries see it while it runs.
        /// </summary>
        private IFlowControl BeginFlow(FlowDescription flowDescription) {
            _flowInterceptor.ProcessFlow(flowDescription);

            IFlowControl control = _flowLauncher.BeginFlow(flowDescription, CreateExecutionEnvironment());
            RememberFlow(control);

            // Runs when the flow ends in any state. Controls whose flow set ContinueInsteadOf stay
            // listed for PopContinueFlow; all others are removed.
            control.FlowAwaiter.ContinueWith(task =>
                {
                    if (string.IsNullOrEmpty(control.Flow.ContinueInsteadOf))
                        ForgetFlow(control);
                }
            );
            return control;
        }

        private async Task StopAll()
        {
            // BreakFlow on each control requests a break and completes when that flow's awaiter
            // ends.
            var tasks = GetActiveFlows().Select(control => control.BreakFlow()).ToList();
            try
            {
                Log.Info("Stopping flows");
                await Task.WhenAll(tasks).ConfigureAwait(false);
                Log.Info("Flows stopped");
            }
            catch (Exception e)
            {
                Log.Error("Exception during waiting for stop", e);
                throw;
            }
        }
        
        private List<IFlowControl> GetActiveFlows()
        {
            // Returns a copy, so callers can iterate it without holding the lock while flows are
            // added or removed.
            lock (_currentFlows)
            {
                return _currentFlows.Where(control => control.IsActive).ToList();
            }
        }

        private FlowDescription PopContinueFlow(string currentFlowType)
        {
            lock (_currentFlows)
            {
                // Only finished controls qualify, and only the first match is taken per call.
                var continueFlow =
                    _currentFlows.FirstOrDefault(
                        control => (control.FlowAwaiter?.IsCompleted ?? false) && control.Flow.ContinueInsteadOf == currentFlowType);

                // When nothing matches, continueFlow is null and Remove just returns false.
                _currentFlows.Remove(continueFlow);
                return continueFlow?.Flow;
            }
        }
        
        private void RememberFlow(IFlowControl control)
        {
            lock (_currentFlows)
            {
                Log.Info("Remember flow " + control.Flow.Type);
                _currentFlows.Add(control);
            }
        }
        private void ForgetFlow(IFlowControl control)
        {
            lock (_currentFlows)
            {
                Log.Info("Forget flow " + control.Flow.Type);
                _currentFlows.Remove(control);
            }
        }

        /// <summary>
        /// Awaitable form of StartFlow. It returns null when the rules refuse the start, and the
        /// host flow's context when the request is inserted.
        /// </summary>
        public Task<FlowContext> ExecuteFlow(FlowDescription flowDescription)
        {
            return InnerStartFlow(flowDescription);
        }

        public bool HasRunningFlows
        {
            get
            {
                lock (_currentFlows)
                {
                    // Counts every remembered control, including finished ones kept for
                    // continuation.
                    return _currentFlows.Count > 0;
                }
            }
        }
    }
}
