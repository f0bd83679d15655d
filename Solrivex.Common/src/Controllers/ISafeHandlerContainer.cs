/*
 * Attaches handlers to events that are given as subscribe and unsubscribe delegates, because a C#
 * event cannot be passed as a value. For example, a caller writes h => source.Done += h and h =>
 * source.Done -= h. Overloads cover events with zero, one or two arguments.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Controllers
{
    public interface ISafeHandlerContainer
    {
        /// <summary>
        /// These overloads take synchronous handlers; once and minSpan default to false and 0.
        /// </summary>
        void SetupActionEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent, Action handlerFunc, bool once = false, int minSpan = 0);
        void SetupActionEventHandler<TArg>(Action<Action<TArg>> subscribeEvent
            , Action<Action<TArg>> unsubscribeEvent, Action< TArg> handlerFunc, bool once = false, int minSpan = 0);
        void SetupActionEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent
            , Action<Action<TArg1, TArg2>> unsubscribeEvent, Action<TArg1, TArg2> handlerFunc, bool once = false, int minSpan = 0);

        /// <summary>
        /// These overloads take a handler that returns a Task, so the work done for an event can be
        /// asynchronous.
        /// </summary>
        void SetupEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent, Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0);
        void SetupEventHandler<TArg>(Action<Action<TArg>> subscribeEvent
            , Action<Action<TArg>> unsubscribeEvent, Func<TArg, Task> handlerCreateFunc, bool once = false, int minSpan = 0);
        void SetupEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent
            , Action<Action<TArg1, TArg2>> unsubscribeEvent, Func<TArg1, TArg2, Task> handlerCreateFunc, bool once = false, int minSpan = 0);
    }
}
