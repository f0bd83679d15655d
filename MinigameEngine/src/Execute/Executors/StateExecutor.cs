/*
 * Sends a state event to a scene element and waits for a completion condition, as one step run
 * through IterateExecutor. IteratePlay first sets up at most one wait, chosen in priority order: a
 * listener event, then a target state, then a delay, and otherwise it completes at once. It then
 * sends the State event and awaits completion or cancellation. Subscribing before the send means a
 * listener event or state entry raised during SendEvent is still seen.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MetroLog;
using MinigameEngine.Resources;
using MinigameEngine.Utils;
using System.Threading.Tasks;
namespace MinigameEngine.Execute.Executors {
    public class StateExecutor : IterateExecutor
    {
        /// <summary>
        /// Stores every argument, null or not, under its literal key in the dictionary handed to
        /// IterateExecutor.
        /// </summary>
        public StateExecutor(string elementId, string stateId, string listenerId, string targetEvent, string targetStateId, string conditionNotInState, string duration) 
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
        /// Duration is read as an int and turned back into text, so it is always a number string
        /// here.
        /// </summary>
        public StateExecutor(Dictionary<string, object> paramsList) 
            : this(paramsList.GetValue<string>("ElementId"),
                   paramsList.GetValue<string>("State"),
                   paramsList.GetValue<string>("ListenerId"),
                   paramsList.GetValue<string>("TargetEvent"),
                   paramsList.GetValue<string>("TargetState"),
                   paramsList.GetValue<string>("ConditionNotInState"),
                   paramsList.GetValue<int>("Duration").ToString())
        { }

        public override async Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
			MiniGameEngineTestLogger.AddTestLog("MGE: State Executor iterate play");
            // executeTask is the single completion signal. TrySetResult lets several paths call
            // complete without throwing if cancellation already won.
            var executeTask = new TaskCompletionSource<object>();
            Action complete = () => { executeTask.TrySetResult(null); };
            
            var element = helper.GetElement(paramsList["ElementId"]);
            
            if (paramsList.ContainsKey("ListenerId"))
            {
                var listener = (IResourceEntityListener) helper.GetListener(paramsList["ListenerId"]);
                var targetEvent = paramsList.ContainsKey("TargetEvent") ? paramsList["TargetEvent"] : null;
            
                // Declared as null first so that the lambda can refer to itself and unsubscribe
                // after it matches.
                Action<string> onEvent = null;
                onEvent = (s) =>
                {
                    Log.Trace("{0}: Listened event: {1}", DateTime.Now.ToString("hh:mm:ss.fff"), s);
					MiniGameEngineTestLogger.AddTestLog("MGE: State Executor listener event received "  + s + ", target event " + targetEvent);
                    
                    // A null or empty TargetEvent lets the first event of any kind complete the
                    // wait. Otherwise only an exactly equal event string completes it.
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
                
                // When the target state is already entered, the wait completes at once instead of
                // waiting for a new Entered.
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
                        targetState.Entered -=  onTargetState;
                        Log.Trace("{0}: Target state \"{1}\" is entrered", DateTime.Now.ToString("hh:mm:ss.fff"), targetState.Id);
                        complete();
                    };
                    
                    targetState.Entered += onTargetState;
                }
            }
            else if (paramsList.ContainsKey("Duration"))
            {
                int duraion = 0;
                
                // A value of -1 is replaced by GetStateDuration for the State id. The State event
                // below is sent only after this delay ends. Text that does not parse leaves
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
			else complete ();

            // For example, with State "open" and ConditionNotInState "closed", the open event is
            // sent only while closed is not entered.
            if (paramsList.ContainsKey ("State") && paramsList.ContainsKey ("ConditionNotInState"))
            {
                if (!element.StateMachine.FindStateById (paramsList ["ConditionNotInState"]).IsEntered) 
                {
					MiniGameEngineTestLogger.AddTestLog("MGE: State Executor send event " + paramsList ["State"] + " to " + element.Id);
                    element.StateMachine.SendEvent (paramsList ["State"]);
                }
            } 
            else if (paramsList.ContainsKey ("State"))
            {
				MiniGameEngineTestLogger.AddTestLog("MGE: State Executor send event " + paramsList ["State"] + " to " + element.Id);
                element.StateMachine.SendEvent (paramsList ["State"]);
            }
            
            // The registration turns cancellation into a canceled executeTask, so the await throws
            // TaskCanceledException. Disposing it detaches the callback once the wait ends.
            using (token.Register(() => executeTask.TrySetCanceled()))
                await executeTask.Task;
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: StateExecutor");
    }
}
