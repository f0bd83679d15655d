/*
 * Reads a tutorial component's settings from a parsed JSON dictionary: a delay plus one list of
 * execute data for start and one for stop, each list entry built by ExecuteDataFactory from its
 * JSON object.
 */
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Execute;
using MinigameEngine.Execute.Executors;
using MinigameEngine.Resources;
using MinigameEngine.Utils;

namespace MinigameEngine.Configuration.Elements
{
	public class TutorialConfiguration : ComponentConfiguration
    {
        public int Delay { get; set; }
        public List<IExecuteData> StartExecute { get; set; }
        public List<IExecuteData> StopExecute { get; set; }

        public TutorialConfiguration(Dictionary<string, object> json) : base(json)
        {
            // Delay defaults to 0 when absent.
            this.Delay = json.GetValue<int>("Delay", 0);
            // Both "StartExecute" and "StopExecute" are required: a missing key leaves null, and
            // Select then throws.
            this.StartExecute = json.GetValue<IEnumerable<object>>("StartExecute",null).Select(x => ExecuteDataFactory.Create(x as Dictionary<string, object>)).ToList();
            // The as cast hands the factory null for any entry that is not a JSON object, instead
            // of throwing here.
            this.StopExecute = json.GetValue<IEnumerable<object>>("StopExecute",null).Select(x => ExecuteDataFactory.Create(x as Dictionary<string, object>)).ToList();
        }
    }
}
