/*
 * Runs an async delegate and turns a chosen exception type into a different outcome: ignored with
 * a warning, passed to a handler, recorded on an operation, or rethrown as RestartNeededException.
 * Each helper checks both the exception that await rethrows directly and, through a flattened
 * AggregateException, one nested inside it, so the same rule applies however the failure arrives.
 * Exceptions of other types, and AggregateExceptions with no matching inner exception, pass
 * through unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using MetroLog;

namespace Solrivex.Common.Network
{
    public static class TaskWrappers
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(TaskWrappers));

        /// <summary>
        /// If TException is Exception itself, the first catch takes every failure, so nothing
        /// propagates.
        /// </summary>
        public static async Task IgnoreException<TException>(this Func<Task> taskFactory) where TException : Exception
        {
            try
            {
                await taskFactory().ConfigureAwait(false);
            }
            catch (TException e)
            {
                Log.Warn("Ignoring exception " + typeof(TException), e);
            }
            catch (AggregateException e) when (e.Flatten().InnerExceptions.Any(ex =>
            {
                // The filter stops at the first matching inner exception, so only that one is
                // logged. The whole AggregateException is then swallowed, even if it also holds
                // unrelated errors.
                if (!(ex is TException))
                    return false;

                Log.Warn("Ignoring exception " + typeof(TException), ex);
                return true;
            }))
            {
            }
        }

        /// <summary>
        /// Shorthand overload that accepts every TException.
        /// </summary>
        public static Task HandleExceptionRepeating<TException>(this Func<Task> taskFactory, Func<Exception, Task> handlerFunc) where TException : Exception
        {
            return HandleExceptionRepeating<TException>(taskFactory, handlerFunc, _ => true);
        }
        
        /// <summary>
        /// Runs the task once. A matching exception that passes exceptionChecker is passed to
        /// handlerFunc, which is awaited, and is not rethrown. An exception the checker rejects
        /// propagates, and so does any exception thrown by handlerFunc.
        /// </summary>
        public static async Task HandleExceptionRepeating<TException>(this Func<Task> taskFactory, Func<Exception, Task> handlerFunc, Func<TException, bool> exceptionChecker) where TException : Exception
        {
            TException exception = null;
            try
            {
                await taskFactory().ConfigureAwait(false);
            }
            catch (TException e) when (exceptionChecker(e))
            {
                await handlerFunc(e).ConfigureAwait(false);
            }
            catch (AggregateException e) when (e.Flatten().InnerExceptions.Any(ex => ex is TException e1 && exceptionChecker(e1) && (exception = e1) != null))
            {
                // The filter stores the first accepted inner exception in exception. The "!= null"
                // test is always true for a matched e1; it only makes the assignment part of the
                // condition.
                await handlerFunc(exception).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Not an extension method. A matching exception is passed to
        /// errorSupportOperation.CompleteWithError and the method returns normally. On success the
        /// operation is left untouched, so completing it then is up to the caller or the task.
        /// </summary>
        public static async Task PassException<TException>(IErrorSupportOperation errorSupportOperation, Func<Task> task) where TException : Exception
        {
            TException exception = null;
            try
            {
                await task().ConfigureAwait(false);
            }
            catch (TException e)
            {
                errorSupportOperation.CompleteWithError(e);
            }
            catch (AggregateException e) when (e.Flatten().InnerExceptions.Any(ex => ex is TException e1 && (exception = e1) != null))
            {
                errorSupportOperation.CompleteWithError(exception);
            }
        }

        /// <summary>
        /// Rewraps a matching failure as RestartNeededException with the same message and the
        /// original as the inner exception. For example, a TException with the message "timeout"
        /// becomes a RestartNeededException with the message "timeout".
        /// </summary>
        public static async Task WrapWithRestartNeeded<TException>(this Func<Task> task) where TException : Exception
        {
            TException exception = null;
            try
            {
                await task().ConfigureAwait(false);
            }
            catch (TException e)
            {
                throw new RestartNeededException(e.Message, e);
            }
            catch (AggregateException e) when (e.Flatten().InnerExceptions.Any(ex => ex is TException e1 && (exception = e1) != null))
            {
                throw new RestartNeededException(exception.Message, exception);
            }
        }
    }
}
