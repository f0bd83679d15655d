/*
 * Wraps async delegates through FuncEx.Try with NoInternetException as the exception type
 * argument, and the value-returning form becomes a delegate that produces Maybe<TResult>.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
    public static class MaybeEx
    {
        public static Func<Task<Maybe<TResult>>> Try<TResult>(this Func<Task<TResult>> func)
        {
            return FuncEx.Try<TResult, NoInternetException>(func);
        }

        public static Func<Task> Try(this Func<Task> func)
        {
            return FuncEx.Try<NoInternetException>(func);
        }
    }
}
