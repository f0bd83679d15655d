/*
 * Turns a one-shot event into a Task: the caller passes delegates that attach and detach a
 * handler, and the handler detaches itself when first fired and then completes the task.
 */
using System;
using System.Threading.Tasks;
using MetroLog;

namespace Solrivex.Common.Util
{
    public class EventHelper
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<EventHelper>();

        public static Task TaskFromEvent(Action<Action> subscribe, Action<Action> unSubscribe)
        {
            var taskSource = new TaskCompletionSource<bool>();
            Action action = null;
            action = () =>
            {
                unSubscribe(action);
                taskSource.SetResult(true);
            };

            subscribe(action);

            return taskSource.Task;
        }

        /// <summary>
        /// This overload ignores the event argument; the returned task signals only that the event
        /// fired, not its value.
        /// </summary>
        public static Task TaskFromEvent<T>(Action<Action<T>> subscribe, Action<Action<T>> unSubscribe)
        {
            var taskSource = new TaskCompletionSource<bool>();
            Action<T> action = null;
            action = arg =>
            {
                unSubscribe(action);
                taskSource.SetResult(true);
            };

            subscribe(action);

            return taskSource.Task;
        }
    }
}
