/*
 * Drives a tutorial component taken from the current message's properties. It calls Start, Stop or
 * Restart on it according to the TutorialState parameter and returns a completed task right away,
 * without awaiting the tutorial.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Threading;
using MinigameEngine.Utils;
using MinigameEngine.Resources;
using MinigameEngine.Components;

namespace MinigameEngine.Execute.Executors
{
    public class TutorialExecutor : IterateExecutor
    {
        public TutorialExecutor(string tutorialName, string tutorialState, string delay) 
            : base(new Dictionary<string, string>
                     {
                     {"TutorialName", tutorialName},
                     {"TutorialState", tutorialState},
                     {"Delay", delay}
                     } ) { }

        public TutorialExecutor(Dictionary<string, object> json) 
            : this(     json.GetValue<string>("TutorialName"),
                        json.GetValue<string>("TutorialState"),
                        json.GetValue<string>("Delay") )  { }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
			MiniGameEngineTestLogger.AddTestLog("MGE: Tutorial Executor iterate play");
            // Uses the property named by TutorialName when that key is present, and otherwise the
            // property under the key Tutorial. A value that is not a TutorialComponent makes the
            // cast throw.
            var tutorial = (TutorialComponent)(paramsList.ContainsKey("TutorialName") ? context.Message.Properties[paramsList["TutorialName"]] : context.Message.Properties["Tutorial"]);

            // Values are matched exactly, and any other TutorialState leaves the tutorial
            // untouched.
            switch (paramsList["TutorialState"])
            {
                case "Start":
                    tutorial.Start(token);
                    break;

                case "Stop":
                    tutorial.Stop(token);
                    break;
                    
                case "Restart":
                    tutorial.Restart(token);
                    break;
            }

            return Task.FromResult<object>(null);
        }
    }
}
