/*
 * Waits until the user performs the configured gesture on the elements matched by the resolved
 * ElementId, and completes once all of them have fired. Each button element gets a one-shot click
 * handler that completes its own TaskCompletionSource. Cancelling the token cancels every pending
 * source, so the awaited WhenAll ends as canceled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Configuration;
using MinigameEngine.Enums;
using MinigameEngine.Resources;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute.Executors
{
    class GestureExecutor : IterateExecutor
    {
        /// <summary>
        /// Only ElementId is iterated by the base class; the gesture type is fixed for the whole
        /// executor.
        /// </summary>
        public GestureExecutor(string elementId, GestureType gestureType)
            : base(new Dictionary<string, string> { { "ElementId", elementId } })
        {
            _gestureType = gestureType;
        }

        public GestureExecutor(Dictionary<string, object> json)
            : this(
                json.GetValue<string>(ConfigConstants.ElementId, null),
                json.GetValue(ConfigConstants.TargetGesture, GestureType.Click)) { }

        GestureType _gestureType;

        public override async Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper,
            CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Gesture Executor iterate play");
            var elements = helper.GetAllElements(paramsList[ConfigConstants.ElementId]);
            var waitingForEvents = new List<TaskCompletionSource<object>>();
            foreach (var element in elements)
            {
                var completer = new TaskCompletionSource<object>();
                // Only Click is handled. For other gesture types, and for elements that are not
                // IButtonEntity, nothing is added, and an empty list lets WhenAll complete at
                // once.
                if (_gestureType == GestureType.Click)
                {
                    if (element is IButtonEntity button)
                    {
                        // The delegate is first declared as null so the lambda can refer to itself
                        // and unsubscribe on the first click, which leaves later clicks without
                        // effect.
                        Action action = null;
                        action = ()=>
                        {
                            button.Clicked -= action;
                            completer.TrySetResult(null);
                        };
                        button.Clicked += action;
                        waitingForEvents.Add(completer);
                    }
                }
            }

            // The registration is disposed after the wait, so a later cancellation no longer
            // touches these completion sources.
            using (token.Register(() =>
            {
                foreach (var tcs in waitingForEvents)
                    tcs.TrySetCanceled();
            }))
            {
                await Task.WhenAll(waitingForEvents.Select(source => source.Task));
            }
        }
    }
}
