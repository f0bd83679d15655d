/*
 * Does the same work as StateExecutor in the opposite order. IteratePlay sends the State event
 * first, skipping it while the ConditionNotInState state is entered. It then sets up at most one
 * wait in priority order (listener event, target state, delay) and awaits it or cancellation.
 * Because the event goes out first, a Duration delay starts after the send, and a target state the
 * send has already entered completes at once through the IsEntered check.
 */
using System;
using System.Collections.Generic;
using MinigameEngine.Utils;
using System.Threading;
using System.Threading.Tasks;
using MetroLog;
using MinigameEngine.Resources;

namespace MinigameEngine.Execute.Executors
{
    public class StateExecutorWithDelay : IterateExecutor
    {
        /// <summary>
        /// Each argument, null included, is stored under its literal key for IterateExecutor.
        /// </summary>
        public StateExecutorWithDelay(string elementId, string stateId, string listenerId, string targetEvent, string targetStateId, string conditionNotInState, string duration) 
            : base(new Dictionary<string, string>
                     {
                     {"ElementId", elementId},
                     {"State", stateId},
                     {"ListenerId", listenerId},
                     {"TargetEvent", targetEvent},
                     {"TargetState", targetStateId},
                     {"ConditionNotInState", conditionNotInState},
                     {"Duration", duration}
                     })
        {
        }
        
        /// <summary>
        /// Duration comes from the JSON as an int and is stored as its decimal text.
        /// </summary>
        public StateExecutorWithDelay(Dictionary<string, object> paramsList) 
            : this(paramsList.GetValue<string>("ElementId"),
                paramsList.GetValue<string>("State"),
                paramsList.GetValue<string>("ListenerId"),
                paramsList.GetValue<string>("TargetEvent"),
                paramsList.GetValue<string>("TargetState"),
                paramsList.GetValue<string>("ConditionNotInState"),
                paramsList.GetValue<int>("Duration").ToString()) { }

        public override async Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
			MiniGameEngineTestLogger.AddTestLog("MGE: State Executor iterate play");
            // executeTask completes only once, and TrySetResult and TrySetCanceled let racing
            // paths call it without throwing.
            var executeTask = new TaskCompletionSource<object>();
            Action complete = () => { executeTask.TrySetResult(null); };            
            var element = helper.GetElement(paramsList["ElementId"]);

            // For example, State "show" with ConditionNotInState "hidden" sends show only when
            // hidden is not entered. Without ConditionNotInState the event is sent
            // unconditionally.
            if (paramsList.ContainsKey("State") && paramsList.ContainsKey("ConditionNotInState"))
            {
                if (!element.StateMachine.FindStateById(paramsList["ConditionNotInState"]).IsEntered)
                {
					MiniGameEngineTestLogger.AddTestLog("MGE: State Executor send event " + paramsList["State"] + " to " + element.Id);
                    element.StateMachine.SendEvent(paramsList["State"]);
                }
            }
            else if (paramsList.ContainsKey("State"))
            {
				MiniGameEngineTestLogger.AddTestLog("MGE: State Executor send event " + paramsList["State"] + " to " + element.Id);
                element.StateMachine.SendEvent(paramsList["State"]);
            }

            if (paramsList.ContainsKey("ListenerId"))
            {
                var listener = (IResourceEntityListener)helper.GetListener(paramsList["ListenerId"]);
                var targetEvent = paramsList.ContainsKey("TargetEvent") ? paramsList["TargetEvent"] : null;
            
                // Set to null first so that the lambda can unsubscribe itself once it matches.
                Action<string> onEvent = null;
                onEvent = (s) =>
                {
                    Log.Trace("{0}: Listened event: {1}", DateTime.Now.ToString("hh:mm:ss.fff"), s);
					MiniGameEngineTestLogger.AddTestLog("MGE: State Executor listener event received "  + s + ", target event " + targetEvent);
                    
                    // With no TargetEvent, the first event completes the wait. Otherwise only an
                    // exactly equal event string completes it, and other events are ignored.
                    if (string.IsNullOrEmpty(targetEvent))
                    {
                        listener.EventProcessed -= onEvent;
                        complete();
                    }
                    else if (targetEvent == s)
                    {
                        listener.EventProcessed -= onEvent;
                        complete();
                    }
                };

                listener.EventProcessed += onEvent;
            }
            else if (paramsList.ContainsKey("TargetState"))
            {
                var targetState = element.StateMachine.FindStateById(paramsList["TargetState"]);

                // Checked first, so a state the earlier SendEvent already entered completes the
                // wait at once instead of waiting for another entry.
                if (targetState.IsEntered)
                {
					MiniGameEngineTestLogger.AddTestLog("MGE: State Executor target state immediate entered " + targetState.Id);
                    Log.Trace("{0}: Target state \"{1}\" is already entrered", DateTime.Now.ToString("hh:mm:ss.fff"), targetState.Id);
                    complete();
                }
                else
                {
                    Action onTargetState = null;
                    onTargetState = () =>
                    {
						MiniGameEngineTestLogger.AddTestLog("MGE: State Executor target state entered " + targetState.Id);
                        targetState.Entered -= onTargetState;
                        Log.Trace("{0}: Target state \"{1}\" is entrered", DateTime.Now.ToString("hh:mm:ss.fff"), targetState.Id);
                        complete();
                    };

                    targetState.Entered += onTargetState;
                }
            }
            else if (paramsList.ContainsKey("Duration"))
            {
                int duraion = 0;
                
                // A value of -1 is replaced by GetStateDuration for the State id. For example,
                // Duration "250" waits 250 ms after the send. Text that fails to parse leaves
                // executeTask open until the token cancels.
                if (Int32.TryParse(paramsList["Duration"].ToString(), out duraion))
                {
                    if (duraion == -1)
                    {
                        duraion = element.StateMachine.GetStateDuration(paramsList["State"]);
                    }
                    
                    await Task.Delay(duraion, token);
                    complete();
                }
            }
            else
                complete();

            // Cancellation sets executeTask to canceled, so the await throws
            // TaskCanceledException. Disposing the registration detaches the callback afterwards.
            using (token.Register(() => executeTask.TrySetCanceled()))
                await executeTask.Task;
        }

        /// <summary>
        /// Uses the same logger name as StateExecutor.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: StateExecutor");
    }
}
