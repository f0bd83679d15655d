using System;

namespace Solrivex.Shared.Utils
{
    /// <summary>
    /// The outcome of a call that may have produced nothing. A null result counts as nothing. Value
    /// gives default(T) when there is none, so reading it never throws; check HasValue first.
    /// </summary>
    public class Maybe<T>
    {
        private readonly T _value;

        public Maybe()
        {
        }

        public Maybe(T value)
        {
            _value = value;
        }

        public bool HasValue
        {
            get { return _value != null; }
        }

        public T Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Runs the action with the value; does nothing when there is none.
        /// </summary>
        public void Do(Action<T> action)
        {
            if (HasValue)
            {
                action(_value);
            }
        }

        /// <summary>
        /// Maps the value; an empty Maybe stays empty and func is not called.
        /// </summary>
        public Maybe<TResult> Do<TResult>(Func<T, TResult> func)
        {
            return HasValue ? new Maybe<TResult>(func(_value)) : new Maybe<TResult>();
        }
    }

    /// <summary>
    /// The same steps as Maybe's own Do, in static form.
    /// </summary>
    public static class MaybeOperations
    {
        public static void Do<T>(Maybe<T> maybe, Action<T> action)
        {
            maybe.Do(action);
        }

        public static Maybe<TResult> Do<T, TResult>(Maybe<T> maybe, Func<T, TResult> func)
        {
            return maybe.Do(func);
        }
    }
}
