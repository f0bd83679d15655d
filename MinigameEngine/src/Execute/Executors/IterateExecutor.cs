/*
 * Base for executors whose configuration values may each resolve to several values through the
 * message context. Play resolves every non-null raw parameter into a list, then calls the
 * subclass's IteratePlay once per index up to the longest list, passing one value per key; shorter
 * lists repeat their last value. Iterations marked Parallel are started without waiting and joined
 * at the end. The others are awaited in order, with cancellation checked after each one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MetroLog;
using MinigameEngine.Configuration;

namespace MinigameEngine.Execute.Executors
{
    public abstract class IterateExecutor : IExecuteData
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: IterateExecutor");

        private readonly Dictionary<string, string> _unresolvedParams;
        private Dictionary<string, List<string>> _resolvedParams;

        /// <summary>
        /// Length of the longest resolved list, which sets the iteration count. It only has a value
        /// after Play has resolved the parameters.
        /// </summary>
        public int MaxValuesCount => _resolvedParams.Values.Max(entry => entry.Count);

        public abstract Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token);

        protected IterateExecutor(Dictionary<string, string> paramList)
        {
            _unresolvedParams = paramList;
        }

        public virtual async Task Play(IMessageContext context, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Iterate Executor play");

            _resolvedParams = ProcessCurvedParams(_unresolvedParams, context);
            // Iteration runs only when every key resolved to at least one value. Otherwise the
            // empty keys and their raw values are traced and nothing plays.
            if (_resolvedParams.Values.All(list => list.Any()))
            {
                List<Task> parallelTasks = null;
                for (int i = 0, n = MaxValuesCount; i < n; i++)
                {
                    var paramList = IterateValues(i);
                    Log.Trace(paramList.Aggregate(new StringBuilder(), (sb, pair) => sb.AppendFormat("{0}: {1}, ", pair.Key, pair.Value)).ToString());
                    // ExecutionType is read per iteration, so one resolved list can mix parallel
                    // and sequential steps.
                    if (paramList.ContainsKey(ConfigConstants.ExecutionType) && paramList[ConfigConstants.ExecutionType].Equals("Parallel"))
                    {
                        var task = IteratePlay(context, paramList, helper, token);
                        parallelTasks = parallelTasks ?? new List<Task>();
                        parallelTasks.Add(task);
                    }
                    else
                    {
                        await IteratePlay(context, paramList, helper, token);
                        token.ThrowIfCancellationRequested();
                    }
                }

                if (parallelTasks != null)
                {
                    await Task.WhenAll(parallelTasks);
                    token.ThrowIfCancellationRequested();
                }
            }
            else
            {
                Log.Trace(_resolvedParams.Where(pair => !pair.Value.Any()).Aggregate(new StringBuilder("Could not resolve properties:"), (sb, pair) => sb.AppendFormat(" {0}: {1},", pair.Key, _unresolvedParams[pair.Key])).ToString());
            }
        }

        /// <summary>
        /// Example: ElementId resolving to [a, b, c] and Property to [x] gives index 2 the pair c
        /// and x.
        /// </summary>
        private Dictionary<string, string> IterateValues(int i)
        {
            return _resolvedParams.ToDictionary(
                paramEntry => paramEntry.Key,
                paramEntry => i < paramEntry.Value.Count ? paramEntry.Value[i] : paramEntry.Value.Last());
        }

        /// <summary>
        /// Keys with null raw values are dropped here, so they are absent from the dictionaries
        /// passed to IteratePlay. Subclasses must check ContainsKey for optional keys.
        /// </summary>
        private static Dictionary<string, List<string>> ProcessCurvedParams(Dictionary<string, string> paramsList, IMessageContext context)
            => paramsList
                .Where(pair => pair.Value is object)
                .ToDictionary(
                    curvedEntry => curvedEntry.Key,
                    curvedEntry => context.Resolve(curvedEntry.Value));
    }
}
