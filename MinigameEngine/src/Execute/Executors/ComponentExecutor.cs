/*
 * Runs a named method on a round component kept in the message properties, once per resolved
 * parameter set that the base iteration supplies. The constructor turns each configuration value
 * into a string so the base class can resolve it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Components;

namespace MinigameEngine.Execute.Executors
{
    public class ComponentExecutor : IterateExecutor
    {
        public ComponentExecutor(Dictionary<string, object> json)
            : base(json.ToDictionary(pair => pair.Key, pair => pair.Value.ToString()))
        {
        }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Component Executor iterate play");
            // The component is looked up under the key held in ComponentName. If the stored object
            // is not an IRoundComponent, the cast yields null and the call below is skipped.
            var component = context.Message.Properties[paramsList["ComponentName"]] as IRoundComponent;
            component?.Execute(paramsList["ComponentMethod"], context, paramsList);
            return Task.FromResult((object)null);
        }
    }
}
