/*
 * Picks the executor to build for one parsed JSON entry by testing which keys the dictionary
 * contains, in a fixed order. The first branch that matches wins, so a dictionary holding both
 * "Variable" and "Property" becomes a VariablesExecutor. Only a dictionary that matches none of
 * the key sets reaches the exception at the end.
 */
using System;
using System.Collections.Generic;
using MinigameEngine.Execute.Executors;

namespace MinigameEngine.Execute
{
    public class ExecuteDataFactory
    {
        public static IExecuteData Create(Dictionary<string, object> json)
        {
            // Any of the four state keys together with "Duration" selects the delayed variant;
            // this test must stay before the next branch, which checks the same keys without
            // "Duration" and would otherwise take these entries.
            if ((json.ContainsKey("State") || json.ContainsKey("TargetState") || json.ContainsKey("TargetEvent") || json.ContainsKey("ListenerId")) && json.ContainsKey("Duration"))
            {
                return new StateExecutorWithDelay(json);
            }
            else if (json.ContainsKey("State") || json.ContainsKey("TargetState") || json.ContainsKey("TargetEvent") || json.ContainsKey("ListenerId"))
            {
                return new StateExecutor(json);
            }
            else if (json.ContainsKey("ExecuteSendSelectedIndex") || json.ContainsKey("ExecuteSend") || json.ContainsKey("ExecuteSendSelectedValue"))
            {
                return new SenderExecutor(json);
            }
            else if (json.ContainsKey("MobileScene"))
            {
                return new LoadSceneExecutor(json);
            }
            else if (json.ContainsKey("Variable"))
            {
                return new VariablesExecutor(json);
            }
            else if (json.ContainsKey("TutorialState"))
            {
                return new TutorialExecutor(json);
            }
            else if (json.ContainsKey("NodeOperation"))
            {
                return new NodeExecutor(json);
            }
            else if (json.ContainsKey("ComponentName"))
            {
                return new ComponentExecutor(json);
            }
            else if (json.ContainsKey("StartValue"))
            {
                return new InterpolatePropertyExecutor(json);
            }
            else if (json.ContainsKey("Property"))
            {
                return new PropertyExecutor(json);
            }
            else if (json.ContainsKey("TargetGesture"))
            {
                return new GestureExecutor(json);
            }
            else if (json.ContainsKey("Duration"))
            {
                return new EmptyExecutor(json);
            }
            // A plain Exception is thrown, so callers cannot tell this failure apart by exception
            // type.
            throw new Exception("No Executor was created");
        }
    }
}
