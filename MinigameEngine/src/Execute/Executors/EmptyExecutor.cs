/*
 * Waits for a configured number of milliseconds, then adds that wait to a running total kept in
 * the message properties under MessagePropertyValue. Executors played later can read that total to
 * learn how much delay came before them.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute.Executors
{
    public class EmptyExecutor : IExecuteData
    {
        public const string MessagePropertyValue = "EmptyExecutor.Delay";
        private readonly int _duration;

        /// <summary>
        /// Duration falls back to 0 when the configuration has no such key.
        /// </summary>
        public EmptyExecutor(Dictionary<string, object> json)
            : this(json.GetValue("Duration", 0)) { }

        public EmptyExecutor(int duration)
        {
            _duration = duration;
        }

        public async Task Play(IMessageContext context, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Empty Executor play");
            // you need to broadcast that a delay was added to all the animations that follow this one
            await Task.Delay(_duration, token);
            // Example: a first executor of 300 stores 300, and a second of 200 then reads 300 and
            // stores 500. The cast expects the stored value to be an int.
            var delay = context.Message.GetPropertyValue(MessagePropertyValue);
            if (delay != null)
            {
                context.Message.SetValue(MessagePropertyValue, _duration + (int)delay);
            }
            else
            {
                context.Message.SetValue(MessagePropertyValue, _duration);
            }
        }
    }
}
