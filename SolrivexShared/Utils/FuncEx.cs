using System;
using System.Threading.Tasks;

namespace Solrivex.Shared.Utils
{
    /// <summary>
    /// Builds a call out of small steps: Make names the raw call, each Wrap puts a handler around
    /// what was built so far (so the last Wrap runs outermost), Apply fixes the arguments, Try turns
    /// one exception type into an empty Maybe, and Do runs the result. Nothing runs before Do.
    /// These are the static forms (FuncEx.Do(f), or Do(f) under using static); FuncExtensions has
    /// the same steps as extension methods (f.Do()).
    /// </summary>
    public static class FuncEx
    {
        public static Func<Task> Make(Func<Task> func)
        {
            return func;
        }

        public static Func<Task<TResult>> Make<TResult>(Func<Task<TResult>> func)
        {
            return func;
        }

        public static Func<T1, T2, Task<TResult>> Make<TResult, T1, T2>(Func<T1, T2, Task<TResult>> func)
        {
            return func;
        }

        /// <summary>
        /// The wrapper gets the inner function and decides whether, and how often, to call it.
        /// </summary>
        public static Func<Task> Wrap(Func<Task> func, Func<Func<Task>, Task> wrapper)
        {
            return () => wrapper(func);
        }

        public static Func<Task<TResult>> Wrap<TResult>(Func<Task<TResult>> func, Func<Func<Task<TResult>>, Task<TResult>> wrapper)
        {
            return () => wrapper(func);
        }

        /// <summary>
        /// The wrapper also gets the two arguments, and may call the inner function with others
        /// (a retry handler passes adjusted retrying params, for example).
        /// </summary>
        public static Func<T1, T2, Task<TResult>> Wrap<TResult, T1, T2>(Func<T1, T2, Task<TResult>> func,
            Func<Func<T1, T2, Task<TResult>>, T1, T2, Task<TResult>> wrapper)
        {
            return (arg1, arg2) => wrapper(func, arg1, arg2);
        }

        /// <summary>
        /// Gives a call without arguments the two-argument form, so that two-argument wrappers can
        /// be put around it; the arguments are ignored by the call itself.
        /// </summary>
        public static Func<T1, T2, Task<TResult>> Extend<TResult, T1, T2>(Func<Task<TResult>> func)
        {
            return (arg1, arg2) => func();
        }

        public static Func<Task<TResult>> Apply<TResult, T1, T2>(Func<T1, T2, Task<TResult>> func, T1 arg1, T2 arg2)
        {
            return () => func(arg1, arg2);
        }

        /// <summary>
        /// Fixes the first argument only; the second is given to Do.
        /// </summary>
        public static Func<T2, Task<TResult>> Apply<TResult, T1, T2>(Func<T1, T2, Task<TResult>> func, T1 arg1)
        {
            return arg2 => func(arg1, arg2);
        }

        public static Task Do(Func<Task> func)
        {
            return func();
        }

        public static Task<TResult> Do<TResult>(Func<Task<TResult>> func)
        {
            return func();
        }

        public static Task<TResult> Do<TResult, T>(Func<T, Task<TResult>> func, T arg)
        {
            return func(arg);
        }

        public static Task<TResult> Do<TResult, T1, T2>(Func<T1, T2, Task<TResult>> func, T1 arg1, T2 arg2)
        {
            return func(arg1, arg2);
        }

        /// <summary>
        /// A TException thrown by the call ends it quietly; any other exception still reaches the
        /// caller.
        /// </summary>
        public static Func<Task> Try<TException>(Func<Task> func) where TException : Exception
        {
            return async () =>
            {
                try
                {
                    await func().ConfigureAwait(false);
                }
                catch (TException)
                {
                }
            };
        }

        /// <summary>
        /// The result comes back in a Maybe; a TException gives an empty Maybe instead of being
        /// thrown. Other exceptions still reach the caller.
        /// </summary>
        public static Func<Task<Maybe<TResult>>> Try<TResult, TException>(Func<Task<TResult>> func) where TException : Exception
        {
            return async () =>
            {
                try
                {
                    return new Maybe<TResult>(await func().ConfigureAwait(false));
                }
                catch (TException)
                {
                    return new Maybe<TResult>();
                }
            };
        }

        /// <summary>
        /// Adds one more exception type to a call that already yields a Maybe.
        /// </summary>
        public static Func<Task<Maybe<TResult>>> Try<TResult, TException>(Func<Task<Maybe<TResult>>> func) where TException : Exception
        {
            return async () =>
            {
                try
                {
                    return await func().ConfigureAwait(false);
                }
                catch (TException)
                {
                    return new Maybe<TResult>();
                }
            };
        }
    }

    /// <summary>
    /// FuncEx's steps as extension methods, for chains such as Make(...).Wrap(...).Apply(...).Do().
    /// </summary>
    public static class FuncExtensions
    {
        public static Func<Task> Wrap(this Func<Task> func, Func<Func<Task>, Task> wrapper)
        {
            return FuncEx.Wrap(func, wrapper);
        }

        public static Func<Task<TResult>> Wrap<TResult>(this Func<Task<TResult>> func, Func<Func<Task<TResult>>, Task<TResult>> wrapper)
        {
            return FuncEx.Wrap(func, wrapper);
        }

        public static Func<T1, T2, Task<TResult>> Wrap<TResult, T1, T2>(this Func<T1, T2, Task<TResult>> func,
            Func<Func<T1, T2, Task<TResult>>, T1, T2, Task<TResult>> wrapper)
        {
            return FuncEx.Wrap(func, wrapper);
        }

        public static Func<T1, T2, Task<TResult>> Extend<TResult, T1, T2>(this Func<Task<TResult>> func)
        {
            return FuncEx.Extend<TResult, T1, T2>(func);
        }

        public static Func<Task<TResult>> Apply<TResult, T1, T2>(this Func<T1, T2, Task<TResult>> func, T1 arg1, T2 arg2)
        {
            return FuncEx.Apply(func, arg1, arg2);
        }

        public static Func<T2, Task<TResult>> Apply<TResult, T1, T2>(this Func<T1, T2, Task<TResult>> func, T1 arg1)
        {
            return FuncEx.Apply(func, arg1);
        }

        public static Task Do(this Func<Task> func)
        {
            return FuncEx.Do(func);
        }

        public static Task<TResult> Do<TResult>(this Func<Task<TResult>> func)
        {
            return FuncEx.Do(func);
        }

        public static Task<TResult> Do<TResult, T>(this Func<T, Task<TResult>> func, T arg)
        {
            return FuncEx.Do(func, arg);
        }

        public static Task<TResult> Do<TResult, T1, T2>(this Func<T1, T2, Task<TResult>> func, T1 arg1, T2 arg2)
        {
            return FuncEx.Do(func, arg1, arg2);
        }

        public static Func<Task> Try<TException>(this Func<Task> func) where TException : Exception
        {
            return FuncEx.Try<TException>(func);
        }

        public static Func<Task<Maybe<TResult>>> Try<TResult, TException>(this Func<Task<TResult>> func) where TException : Exception
        {
            return FuncEx.Try<TResult, TException>(func);
        }

        public static Func<Task<Maybe<TResult>>> Try<TResult, TException>(this Func<Task<Maybe<TResult>>> func) where TException : Exception
        {
            return FuncEx.Try<TResult, TException>(func);
        }
    }
}
