/*
 * Maps a context to a result, untyped or per equatable type argument.
 */
using System;

namespace Pulse;

public interface IGenericFunctions<in TContext, out TResult>
{
    TResult Function(TContext context);

    TResult Function<T>(TContext context) where T : IEquatable<T>;
}
